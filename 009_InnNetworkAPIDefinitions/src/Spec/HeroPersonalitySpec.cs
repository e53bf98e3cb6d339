/*
 * Describes a personality by unique name and description id, with gambling gold, shop gold limit
 * and shop value limit.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class HeroPersonalitySpec
	{
		public string UniqueName;
		public string UiDescId;
		public int GamblingGold;
		public int ShopMaxGold;
		public int ShopMaxValue;
	}
}
