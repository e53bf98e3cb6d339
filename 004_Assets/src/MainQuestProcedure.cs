using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The current main quest's side of the inn's jobs.
/// </summary>
public static class MainQuestProcedure
{
    /// <summary>
    /// Main quests are not part of this client (no main quest data is loaded), so there is no
    /// current main quest to count toward.
    /// </summary>
    public static void UpdateQuestProgress(PubRareRequestMissionType missionType, string missionTarget)
    {
    }
}
