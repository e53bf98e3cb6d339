/*
 * Describes a guild raid reward for a rank type and ranking: guild points, a reward type that
 * defaults to None, its amount, a gacha table index and a texture name.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class GuildRaidGuildRewardSpec
	{
		public int RewardIndex;
		public RankingRewardDataRankType RankType;
		public int Ranking;
		public int GuildPointReward;
		public GuildRaidRewardType RewardType = GuildRaidRewardType.None;
		public int RewardAmount;
		public int RewardGachaTableIndex;
		public string RewardTextureName;
	}
}
