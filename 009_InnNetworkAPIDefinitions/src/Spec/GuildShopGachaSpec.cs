/*
 * Links a gacha id to a gacha group id with a frequency.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class GuildShopGachaSpec
	{
		public int GachaID;
		public int GachaGroupID;
		public int GachaFrequency;
	}
}
