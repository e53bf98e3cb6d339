/*
 * Playing request row: play, mission and spawn types, a target, a spawn time, a float min and max
 * spawn interval, a lifetime, a clear count and UI strings.
 */
namespace Inn.Network.API.Definitions.Spec
{
    public class PubPlayingRequestSpec
    {
        public int UniqueID;
        public PubEmergencyRequestPlayType PlayType;
        public PubEmergencyRequestMissionType MissionType;
        public string TypeTarget;
        public PubEmergencyRequestSpawnType SpawnType;
        public int SpawnTime;
        public string TargetName;
        /// <summary>
        /// This class does not check the min interval against the max.
        /// </summary>
        public float SpawnIntervalMin;
        public float SpawnIntervalMax;
        public int LifeTime;
        public int ClearConditionNum;
        public string QuestBarIcon;
        public string MissionGuideMsg;
    }
}
