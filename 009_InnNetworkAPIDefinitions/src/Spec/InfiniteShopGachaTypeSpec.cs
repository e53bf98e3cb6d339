/*
 * Gives an item gacha id frequencies for gold, silver and wood mimic boxes.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class InfiniteShopGachaTypeSpec
	{
		public int ItemGachaID;
		public int GoldMimicBoxFrequency;
		public int SilverMimicBoxFrequency;
		public int WoodMimicBoxFrequency;
	}
}
