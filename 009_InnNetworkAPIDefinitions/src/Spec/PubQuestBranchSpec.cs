/*
 * Up to five branch quest IDs and descriptions as fixed pairs, plus a story script, a face icon
 * and list forms of the branches.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.Spec
{
    public class PubQuestBranchSpec
    {
        public int UniqueID;
        public int BranchQuestId1;
        public string BranchQuestDesc1;
        public int BranchQuestId2;
        public string BranchQuestDesc2;
        public int BranchQuestId3;
        public string BranchQuestDesc3;
        public int BranchQuestId4;
        public string BranchQuestDesc4;
        public int BranchQuestId5;
        public string BranchQuestDesc5;
        // 추가 연출
        public string StoryScriptId;
        public string FaceIcon;
        // 분기
        public List<int> BranchQuestIDs;
        public List<string> BranchQuestDescriptions;

    }
}
