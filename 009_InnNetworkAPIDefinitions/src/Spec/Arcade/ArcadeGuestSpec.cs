/*
 * Plain integer row for an arcade guest: unlock level, running time, two medal rewards and a
 * play-count cap, all zero until set.
 */
namespace Inn.Network.API.Definitions.Spec.Arcade
{
    public class ArcadeGuestSpec
    {
        public int UniqueIndex;
        public int UnlockLevel;
        public int RunningTime;
        public int RewardMedal;
        public int BonusMedal;
        public int MaxPlayCount;
    }
}
