/*
 * Links a table index to a hero gacha id with a frequency.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class EventRewardGachaHeroSpec
	{
		public int TableIndex;
		public int HeroGachaID;
		public int Frequency;
	}
}
