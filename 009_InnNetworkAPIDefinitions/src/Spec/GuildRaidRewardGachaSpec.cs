/*
 * Links a table index to a material gacha id with a frequency.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class GuildRaidRewardGachaSpec
	{
		public int TableIndex;
		public int MaterialGachaID;
		public int Frequency;
	}
}
