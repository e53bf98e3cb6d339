/*
 * Extends PubRequestSpec with main-quest rewards, a drop set type and a drop hero, five NPC
 * description type and value pairs, content-unlock settings, and a nested item request.
 */
namespace Inn.Network.API.Definitions.Spec
{
    public class MainQuestSpec : PubRequestSpec
    {
        public int DefaultRewardGem;
        public int DefaultRewardHonorPoint;
        // 메인 퀘스트 전용
        public int RequestTypeQuestItem;

        public MainQuestDropsetType DropSetType;
        public string DropHero;
        public MainQuestDescType NpcDescType1;
        public string NpcDescTypeValue1;
        public MainQuestDescType NpcDescType2;
        public string NpcDescTypeValue2;
        public MainQuestDescType NpcDescType3;
        public string NpcDescTypeValue3;
        public MainQuestDescType NpcDescType4;
        public string NpcDescTypeValue4;
        public MainQuestDescType NpcDescType5;
        public string NpcDescTypeValue5;
        public MainQuestOpenContentType OpenContentType;
        public MainQuestOpenCondition TypeOpenCondition;
        public string OpenContentValue;
        public string OpenContentIcon;
        public string OpenContentText;
        /// <summary>
        /// Null until assigned. As a PubQuestItemRequestSpec it also carries CheckUsingHero from
        /// PubActingRequestSpec.
        /// </summary>
        public PubQuestItemRequestSpec QuestItemRequestSpec;
    }
}
