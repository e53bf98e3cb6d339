/*
 * Describes one advent quest in a group: title, name and description ids, request type with base
 * and rare values, a repeat flag, drop set and first-finish gem reward. baseSpec and rareSpec are
 * object references left null here.
 */
using Inn.Network.API.Definitions.Spec;

namespace Inn.Network.API.Definitions.Spec
{
    public class AdventQuestSpec
    {
        public int QuestGroupID;
        public int QuestID;
        public string UiTitleID;
        public string UiNameID;
        public string RequestDescriptionID;
        public AdventQuestType RequestType = AdventQuestType.None;
        public int RequestTypeBase;
        public int RequestTypeRare;
        public bool Repeat;
        public int DropSetId;
        public int FirstFinishRewardGem;
        public AdventBaseQuestSpec baseSpec;
        public AdventRareQuestSpec rareSpec;
    }
}
