using System;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// What follows the completion of an event quest.
/// </summary>
public static class EventQuestCompleteProcedure
{
    /// <summary>
    /// Plays the quest's completion story, if it has one, and shows the completion; once that is
    /// confirmed, the next quest of the spec becomes the current one and onDone runs.
    /// </summary>
    public static void AfterCompleteQuest(EventQuestSpec spec, ClearEventQuestResultInfo result, Action onDone)
    {
        Action showCompleted = delegate
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_EventQuest_CompletedDesc, delegate
            {
                GameInstance.Instance.PlayerData.EventQuestDataManager.SetCurrentQuestIndex(spec.NextQuestId);
                onDone();
            });
        };

        UiWinStoryPlayer storyPlayer = EventQuestDialogProcedure.ShowDialog(spec, MainQuestDescType.QuestCompleted, false);
        if (storyPlayer != null)
        {
            storyPlayer.SetOuterCallBack(showCompleted);
        }
        else
        {
            showCompleted();
        }
    }
}
