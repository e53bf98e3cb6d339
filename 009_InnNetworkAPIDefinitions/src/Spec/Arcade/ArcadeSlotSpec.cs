/*
 * One arcade slot symbol: an icon, a Frequency, a reward ratio and a BonusType with its amount; an
 * unset BonusType holds its zero value.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Arcade
{
    public class ArcadeSlotSpec
    {
        public int UniqueIndex;
        public string IconName;
        public int Frequency;
        public int RewardRatio;
        public BonusType BonusType;
        public int BonusAmount;
    }
}
