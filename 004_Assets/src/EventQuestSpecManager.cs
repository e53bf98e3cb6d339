using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// The event quests of the spec table, by quest index.
/// </summary>
public class EventQuestSpecManager
{
    private Dictionary<int, EventQuestSpec> specs = new Dictionary<int, EventQuestSpec>();

    public EventQuestSpecManager(ISpecLoader<EventQuestSpec> specLoader)
    {
        foreach (EventQuestSpec spec in specLoader.GetAllSpecList())
        {
            specs[spec.Id] = spec;
        }
    }

    /// <summary>
    /// Null for an index the table lacks.
    /// </summary>
    public EventQuestSpec FindQuestByIndex(int questIndex)
    {
        EventQuestSpec spec;
        specs.TryGetValue(questIndex, out spec);
        return spec;
    }
}
