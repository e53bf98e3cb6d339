/*
 * Base pub request row. It holds grouping and line position, a request type with one int for each
 * of the three request kinds, appearance settings, timing, display strings, five drop pairs with
 * list forms, common rewards, and a reference to each kind's detail spec. MainQuestSpec derives
 * from it.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class PubRequestSpec
    {
        public int Id;
        public int QuestGroup;
        public int QuestGroupLine;
        public string UiNameID;
        public PubRequestType RequestType;
        public int RequestTypeCollecting;
        public int RequestTypeActing;
        public int RequestTypePlaying;
        public PubRequestAppearType AppearType;
        /// <summary>
        /// The request and disappear levels are strings, not ints, and this class does no parsing
        /// of them.
        /// </summary>
        public string RequestLevel;
        public string DisappearLevel;
        public int RequestFrequency;
        public int RunningTime;
        public string RequestDescriptionID;
        public string RequestClientDescriptID;
        public string PubRequestCondition;
        public string RequestClientIcon;
        public int QuestGroupLineMax;
        // 1 ~ 5번째 결과
        public int DropItemID1;
        public int DropItemCount1;
        public int DropItemID2;
        public int DropItemCount2;
        public int DropItemID3;
        public int DropItemCount3;
        public int DropItemID4;
        public int DropItemCount4;
        public int DropItemID5;
        public int DropItemCount5;
        // 공통
        public int PlayerExp;
        public int DefaultRewardGold;
        public List<int> DropItemIDs;
        public List<int> DropItemCounts;
        // 개별
        public PubCollectingRequestSpec CollectingSpec;
        public PubActingRequestSpec ActingSpec;
        public PubPlayingRequestSpec PlayingSpec;
    }
}
