/*
 * Has the same fields as GuildRaidGuildRewardSpec, with GoldReward in place of GuildPointReward
 * and no explicit RewardType default.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class GuildRaidRewardSpec
	{
		public int RewardIndex;
		public RankingRewardDataRankType RankType;
		public int Ranking;
		public int GoldReward;
		public GuildRaidRewardType RewardType;
		public int RewardAmount;
		public int RewardGachaTableIndex;
		public string RewardTextureName;
	}
}
