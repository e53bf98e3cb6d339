using Inn.Network.API.Definitions.Spec;

/// <summary>
/// Whether a screen marks the control that the current main quest asks for.
/// </summary>
public static class MainQuestNotifyIconChecker
{
    /// <summary>
    /// Main quests are not part of this client (no main quest data is loaded), so no main quest is
    /// current and no mark is needed.
    /// </summary>
    public static bool NeedMainQuestNotification(PubRareRequestPlayType playType, PubRareRequestMissionType missionType, string missionTarget)
    {
        return false;
    }
}
