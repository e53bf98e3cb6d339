using System.Collections.Generic;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The current event quest's side of the inn's jobs: whether a job meets the quest's hero
/// condition, and counting a job the quest asks for.
/// </summary>
public static class EventQuestProcedure
{
    /// <summary>
    /// False only when the current event quest is an acting quest for this exploration area that
    /// asks for a hero set none of the party belongs to.
    /// </summary>
    public static bool CheckMissionTarget(ExplorationSpec spec, List<HeroData> party)
    {
        EventQuestSpec questSpec = GameInstance.Instance.PlayerData.EventQuestDataManager.CurrentQuestSpec;
        if (questSpec == null || questSpec.RequestType != PubRequestType.Acting
            || questSpec.ActingSpec.MissionType != PubRareRequestMissionType.Exploration
            || questSpec.ActingSpec.MissionTarget != spec.UniqueIndex.ToString())
        {
            return true;
        }
        List<HeroSpec> heroSpecs = new List<HeroSpec>();
        foreach (HeroData hero in party)
        {
            heroSpecs.Add(GameInstance.Instance.HeroSpec.FindByName(hero.UniqueName));
        }
        return questSpec.ActingSpec.CheckUsingHero(heroSpecs);
    }

    /// <summary>
    /// Counts one toward the current event quest when it is an acting quest for this mission.
    /// </summary>
    public static void UpdateQuestProgress(PubRareRequestMissionType missionType, string missionTarget)
    {
        EventQuestDataManager manager = GameInstance.Instance.PlayerData.EventQuestDataManager;
        EventQuestSpec questSpec = manager.CurrentQuestSpec;
        if (questSpec == null || questSpec.RequestType != PubRequestType.Acting
            || questSpec.ActingSpec.MissionType != missionType || questSpec.ActingSpec.MissionTarget != missionTarget)
        {
            return;
        }
        manager.IncreaseCurrentProgress();
    }
}
