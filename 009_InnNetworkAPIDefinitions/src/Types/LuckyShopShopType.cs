/*
 * Two shop kinds numbered from 1, with Invalid holding the default value 0.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum LuckyShopShopType
	{
		Invalid,
		EquipShop,
		PackageShop
	}
}
