/*
 * Reward gacha row that pairs a RewardType with a fixed amount and a Frequency under a TableIndex.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Arcade
{
    public class ArcadeShopRewardGachaSpec
    {
        public int TableIndex;
        public RewardType RewardType;
        public int RewardAmount;
        public int Frequency;
    }
}
