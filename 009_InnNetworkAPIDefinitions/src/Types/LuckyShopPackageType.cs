/*
 * Package kinds numbered in order from 0, with Invalid as the default value.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum LuckyShopPackageType
	{
		Invalid,
		Nickname,
		Item,
		GoldGacha,
		ArenaTicket,
		HonorArenaTicket
	}
}
