/*
 * For each training room level: a trainee cap, training experience, a running time, and gold and
 * stamina costs.
 */
namespace Inn.Network.API.Definitions.Spec
{
    public class TrainingRoomSpec
    {
        public int TrainingRoomLevel;
        public int MaxTraineeCount;
        public int TrainingExp;
        public int RunningTimeSec;
        public int RequireGold;
        public int RequireStamina;
    }
}
