using Inn.Network.API.Definitions.Spec;
using UnityEngine;

/// <summary>
/// What the inn shows of the event quest: its new-quest dialog and its notify icon, which a tap
/// follows to start the quest or to complete it.
/// </summary>
public class EventQuestManager : MonoBehaviour
{
    public const string NewQuestIconSpriteName = "EventQuest_New";
    public const string QuestInProgressIconSpriteName = "EventQuest_InProgress";
    public const string QuestCompletableIconSpriteName = "EventQuest_Completable";

    public void RefreshState()
    {
        EventQuestDataManager dataManager = GameInstance.Instance.PlayerData.EventQuestDataManager;
        dataManager.CheckNewEventQuest();

        EventQuestSpec spec = dataManager.CurrentQuestSpec;
        if (spec == null || dataManager.IsActivated(spec) == false)
        {
            return;
        }

        if (dataManager.CurrentInstanceID == 0)
        {
            dataManager.NotiIconController.Show(NewQuestIconSpriteName, delegate { dataManager.StartQuest(spec, null); });
        }
        else if (dataManager.CheckQuestCompleted(spec, dataManager.CurrentProgress))
        {
            dataManager.NotiIconController.Show(QuestCompletableIconSpriteName, delegate { dataManager.CompleteQuest(spec, null); });
        }
        else
        {
            dataManager.NotiIconController.Show(QuestInProgressIconSpriteName, null);
        }
    }
}
