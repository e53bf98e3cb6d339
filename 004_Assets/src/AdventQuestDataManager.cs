using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The player's advent quests: the ones cleared and the one started (index 0 while none is). The
/// quests of an advent are done in turn, so the current one is the started one, else the first one
/// not cleared yet.
/// </summary>
public class AdventQuestDataManager
{
    private List<int> clearedQuests = new List<int>();

    public int CurrentQuestIndex { get; private set; }
    public int CurrentProgress { get; private set; }

    public void Set(AdventQuestInfo adventQuestInfo)
    {
        this.clearedQuests = new List<int>();
        this.CurrentQuestIndex = 0;
        this.CurrentProgress = 0;
        if (adventQuestInfo == null)
        {
            return;
        }
        if (adventQuestInfo.ClearedQuests != null)
        {
            this.clearedQuests = adventQuestInfo.ClearedQuests;
        }
        if (adventQuestInfo.CurrentQuest != null)
        {
            this.CurrentQuestIndex = adventQuestInfo.CurrentQuest.CurrentQuestIndex;
            this.CurrentProgress = adventQuestInfo.CurrentQuest.CurrentProgress;
        }
    }

    public int ClearedQuestCount
    {
        get { return this.clearedQuests.Count; }
    }

    /// <summary>
    /// The spec of the current quest of the current advent; null when every quest is cleared.
    /// </summary>
    public AdventQuestSpec CurrentSpec
    {
        get
        {
            int adventGroupID = GameInstance.Instance.AdventSpecManager.AdventGroupID;
            if (this.CurrentQuestIndex >= 1)
            {
                return GameInstance.Instance.AdventQuestSpecManager.FindSpec(adventGroupID, this.CurrentQuestIndex);
            }
            int lastQuestID = GameInstance.Instance.AdventQuestSpecManager.LastQuestID(adventGroupID);
            for (int questID = 1; questID <= lastQuestID; ++questID)
            {
                if (this.clearedQuests.Contains(questID) == false)
                {
                    return GameInstance.Instance.AdventQuestSpecManager.FindSpec(adventGroupID, questID);
                }
            }
            return null;
        }
    }

    public void StartQuest()
    {
        int questID = this.CurrentSpec.QuestID;
        StartAdventQuestInfo requestInfo = new StartAdventQuestInfo { QuestID = questID };
        GameInstance.Instance.Network.AdventQuest.StartAdventQuest(requestInfo, delegate ()
        {
            this.CurrentQuestIndex = questID;
            this.CurrentProgress = 0;
        });
    }

    public void CompleteQuest()
    {
        int questID = this.CurrentQuestIndex;
        CompleteAdventQuestInfo requestInfo = new CompleteAdventQuestInfo { QuestID = questID };
        GameInstance.Instance.Network.AdventQuest.CompleteAdventQuest(requestInfo, delegate (CompleteAdventQuestResultInfo resultInfo)
        {
            this.clearedQuests.Add(questID);
            this.CurrentQuestIndex = 0;
            this.CurrentProgress = 0;
        });
    }
}
