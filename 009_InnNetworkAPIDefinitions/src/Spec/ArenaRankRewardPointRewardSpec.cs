/*
 * Arena reward for a point total, with a normal and an event cost type and amount held side by
 * side.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class ArenaRankRewardPointRewardSpec
    {
        public int Point;
        public CostType CostType;
        public int RewardAmount;
        public CostType EventCostType;
        public int EventRewardAmount;
    }
}
