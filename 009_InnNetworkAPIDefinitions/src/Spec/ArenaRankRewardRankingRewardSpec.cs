/*
 * Arena reward row keyed by a rank type and a long Ranking value, with the same normal and event
 * reward pairs as the point-based row.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class ArenaRankRewardRankingRewardSpec
    {
        public RankingRewardDataRankType RankType;
        public long Ranking;
        public CostType CostType;
        public int RewardAmount;
        public CostType EventCostType;
        public int EventRewardAmount;
    }
}
