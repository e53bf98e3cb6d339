using System;
using System.Collections.Generic;
using gartaVel.Engine.Time;
using UnityEngine;

/// <summary>
/// Runs each registered action once, in the first frame at or after its time. An action may
/// register itself again for a later time.
/// </summary>
public class RealTimeEventManager : MonoBehaviour
{
    private class RealTimeEvent
    {
        public UTCDateTime Time;
        public Action Action;
    }

    private Dictionary<long, RealTimeEvent> events = new Dictionary<long, RealTimeEvent>();
    private long lastEventIndex = 0;

    /// <summary>
    /// Returns the event's index, above 0, for DeregisterEvent.
    /// </summary>
    public long RegisterInstantEvent(UTCDateTime time, Action action)
    {
        lastEventIndex++;
        events.Add(lastEventIndex, new RealTimeEvent { Time = time, Action = action });
        return lastEventIndex;
    }

    /// <summary>
    /// An index that is not registered (already run or deregistered) is reported unless
    /// ignoreIfNotRegistered.
    /// </summary>
    public void DeregisterEvent(long eventIndex, bool ignoreIfNotRegistered)
    {
        if (events.Remove(eventIndex) == false && ignoreIfNotRegistered == false)
        {
            DebugLath.LogWarning("No real time event " + eventIndex);
        }
    }

    private void Update()
    {
        UTCDateTime now = TimeManager.Now;
        List<long> dueIndices = new List<long>();
        foreach (KeyValuePair<long, RealTimeEvent> entry in events)
        {
            if (entry.Value.Time <= now)
            {
                dueIndices.Add(entry.Key);
            }
        }

        // Taken off before running, so an action registering itself again is kept for later.
        foreach (long eventIndex in dueIndices)
        {
            RealTimeEvent due = events[eventIndex];
            events.Remove(eventIndex);
            due.Action();
        }
    }
}
