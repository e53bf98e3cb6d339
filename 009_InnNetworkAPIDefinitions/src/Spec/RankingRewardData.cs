/*
 * Plain record tying a rank type and a ranking value to three gem reward amounts.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class RankingRewardData
	{
		public RankingRewardDataRankType RankType;
		public long Ranking;
		public int GemReward;
		public int EventGemReward;
		public int GemRewardJPN;
	}
}
