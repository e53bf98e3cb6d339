using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Base.Common.Constant;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The current main quest's side of the inn's jobs.
/// </summary>
public static class MainQuestProcedure
{
    /// <summary>
    /// Counts one toward the current main quest when it is an acting quest for this mission, and
    /// tells the server.
    /// </summary>
    public static void UpdateQuestProgress(PubRareRequestMissionType missionType, string missionTarget)
    {
        MainQuestInfo questInfo = GameInstance.Instance.PlayerData.MainQuestInfo;
        MainQuestSpec questSpec = questInfo == null ? null : new SpecLoader<MainQuestSpec>(SharedConstants.SpecName_MainQuestSpec)
            .GetAllSpecList().Find(spec => spec.Id == questInfo.CurrentQuestIndex);
        if (questSpec == null || questSpec.RequestType != PubRequestType.Acting
            || questSpec.ActingSpec.MissionType != missionType || questSpec.ActingSpec.MissionTarget != missionTarget)
        {
            return;
        }
        questInfo.CurrentProgress++;
        GameInstance.Instance.Network.MainQuest.UpdateMainQuestProgress(questInfo.CurrentInstanceID, null);
    }
}
