using System.Collections.Generic;
using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Base.Common.Constant;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The current main quest's side of the inn's jobs.
/// </summary>
public static class MainQuestProcedure
{
    private static List<MainQuestSpec> mainQuestSpecs;

    /// <summary>
    /// The spec of the player's current main quest; null without one.
    /// </summary>
    public static MainQuestSpec CurrentQuestSpec()
    {
        MainQuestInfo questInfo = GameInstance.Instance.PlayerData.MainQuestInfo;
        if (questInfo == null)
        {
            return null;
        }

        if (mainQuestSpecs == null)
        {
            mainQuestSpecs = new SpecLoader<MainQuestSpec>(SharedConstants.SpecName_MainQuestSpec).GetAllSpecList();
        }
        return mainQuestSpecs.Find(spec => spec.Id == questInfo.CurrentQuestIndex);
    }

    /// <summary>
    /// Counts one toward the current main quest when it is an acting quest for this mission, and
    /// tells the server.
    /// </summary>
    public static void UpdateQuestProgress(PubRareRequestMissionType missionType, string missionTarget)
    {
        MainQuestInfo questInfo = GameInstance.Instance.PlayerData.MainQuestInfo;
        MainQuestSpec questSpec = CurrentQuestSpec();
        if (questSpec == null || questSpec.RequestType != PubRequestType.Acting
            || questSpec.ActingSpec.MissionType != missionType || questSpec.ActingSpec.MissionTarget != missionTarget)
        {
            return;
        }
        questInfo.CurrentProgress++;
        GameInstance.Instance.Network.MainQuest.UpdateMainQuestProgress(questInfo.CurrentInstanceID, null);
    }
}
