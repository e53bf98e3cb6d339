using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The members of EventQuestDataManager (EventQuestDataManager.cs, outside the build until event
/// quests come in) that the exploration screens read: no event quest is loaded, so none is
/// current. Delete this file when EventQuestDataManager.cs comes into the build.
/// </summary>
public class EventQuestDataManager
{
    public int CurrentProgress { get; private set; }
    public void IncreaseCurrentProgress() { CurrentProgress = CurrentProgress + 1; }

    public EventQuestSpec CurrentQuestSpec
    {
        get { return null; }
    }
}
