using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The event quest's NPC dialogs.
/// </summary>
public static class EventQuestDialogProcedure
{
    /// <summary>
    /// Plays the quest's first story of that kind not shown yet, which is marked shown; null when
    /// there is none, after a notice if notifyWhenNone.
    /// </summary>
    public static UiWinStoryPlayer ShowDialog(EventQuestSpec spec, MainQuestDescType descType, bool notifyWhenNone)
    {
        string scriptName = GameInstance.Instance.PlayerData.EventQuestDataManager.FindStoryScriptName(spec, descType);
        if (string.IsNullOrEmpty(scriptName))
        {
            if (notifyWhenNone)
            {
                UiWinSimpleNotification.CreateA1(ConstString.UI_EventQuest_ScriptNotSelected);
            }
            return null;
        }
        return UiWinStoryPlayer.Create(scriptName);
    }
}
