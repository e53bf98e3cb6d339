using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 게릴라 던전 정보.
    public class EventQuestInfo
    {
        // 현재 진행중인 퀘스트 인덱스.
        public int CurrentQuestIndex;

        // 현재 퀘스트 인스턴스 ID.
        public long CurrentInstanceID;

        // 현재 진행중인 퀘스트 진행도.
        public int CurrentProgress;

        // 이미 진행을 끝낸 퀘스트 인덱스.
        public List<int> ClearedQuests;

        // 특수퀘스트 컷씬을 이전에 보았는지 여부. list가 어쩌고 했지만 그냥 bool[]으로 냅두세요..
        public bool[] DialogShown;
    }


    // 이벤트 퀘스트 시작.
    public class StartEventQuestInfo
    {
        public int QuestIndex;
        public PubRequestType QuestType;
        public int QuestRunningTime;
    }

    // 이벤트 퀘스트 시작 결과.
    public class StartEventQuestResultInfo
    {
        /// <summary>
        /// The clear request names the quest only by this instance ID.
        /// </summary>
        public long InstanceID;
    }

    // 이벤트 퀘스트 클리어.
    public class ClearEventQuestInfo
    {
        /// <summary>
        /// Holds the same kind of ID as StartEventQuestResultInfo.InstanceID. The quest index and
        /// type are not sent again.
        /// </summary>
        public long InstanceID;
    }

    // 이벤트 퀘스트 클리어.
    public class ClearEventQuestResultInfo
    {
        /// <summary>
        /// One amount per currency type, keyed by CostType. Null unless filled.
        /// </summary>
        public Dictionary<CostType, int> RewardMoneys;
        public int RewardAccountExp;
        public List<ItemInfo> RewardItems;

        public HeroInfo RewardHero;
    }

    // 반복 대사를 본 적이 있는지 여부
    public class EventQuestDialogStatusInfo
    {
        /// <summary>
        /// Kept as bool[], the same as EventQuestInfo.DialogShown.
        /// </summary>
        public bool[] DialogStatus;
    }
}
