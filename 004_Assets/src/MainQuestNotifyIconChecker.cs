using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// Tells a screen whether to mark the place where the player's current main quest is done.
/// </summary>
public static class MainQuestNotifyIconChecker
{
    /// <summary>
    /// True while the current main quest asks, with a notification icon, for this play type,
    /// mission type and target and is not done yet.
    /// </summary>
    public static bool NeedMainQuestNotification(PubRareRequestPlayType playType, PubRareRequestMissionType missionType, string missionTarget)
    {
        MainQuestInfo questInfo = GameInstance.Instance.PlayerData.MainQuestInfo;
        MainQuestSpec questSpec = MainQuestProcedure.CurrentQuestSpec();
        if (questSpec == null || questSpec.ActingSpec == null)
        {
            return false;
        }

        PubActingRequestSpec acting = questSpec.ActingSpec;
        return acting.NeedNotificationIcon
            && acting.PlayType == playType
            && acting.MissionType == missionType
            && (acting.MissionTarget ?? string.Empty) == missionTarget
            && questInfo.CurrentProgress < acting.ClearConditionNum;
    }
}
