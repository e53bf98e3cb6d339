/*
 * Pairs a rank type and a long ranking with a point reward.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class InfiniteRankingRewardSpec
	{
		public RankingRewardDataRankType RankType;
		public long Ranking;
		public int PointReward;
	}
}
