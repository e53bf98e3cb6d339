using System;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// What follows the start of an event quest.
/// </summary>
public static class EventQuestStartProcedure
{
    /// <summary>
    /// Plays the quest's start story, if it has one, then runs onDone.
    /// </summary>
    public static void AfterStartQuest(EventQuestSpec spec, Action onDone)
    {
        UiWinStoryPlayer storyPlayer = EventQuestDialogProcedure.ShowDialog(spec, MainQuestDescType.QuestStart, false);
        if (storyPlayer != null)
        {
            storyPlayer.SetOuterCallBack(onDone);
        }
        else
        {
            onDone();
        }
    }
}
