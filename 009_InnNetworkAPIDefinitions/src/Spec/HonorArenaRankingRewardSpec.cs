/*
 * Pairs a rank type and a long ranking with an honor point reward.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class HonorArenaRankingRewardSpec
	{
		public RankingRewardDataRankType RankType;
		public long Ranking;
		public int HonorPointReward;
	}
}
