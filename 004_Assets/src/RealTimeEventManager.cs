using System;
using System.Collections.Generic;
using System.Linq;
using gartaVel.Engine.Time;
using UnityEngine;

/// <summary>
/// Runs each registered action once, in the first frame at or after its time.
/// </summary>
public class RealTimeEventManager : MonoBehaviour
{
    private int lastEventIndex = 0;
    private Dictionary<int, KeyValuePair<UTCDateTime, Action>> events = new Dictionary<int, KeyValuePair<UTCDateTime, Action>>();

    /// <summary>
    /// The event's index, counted from 1.
    /// </summary>
    public int RegisterInstantEvent(UTCDateTime time, Action action)
    {
        this.lastEventIndex++;
        this.events[this.lastEventIndex] = new KeyValuePair<UTCDateTime, Action>(time, action);
        return this.lastEventIndex;
    }

    private void Update()
    {
        UTCDateTime now = TimeManager.Now;
        foreach (int eventIndex in this.events.Where(e => e.Value.Key <= now).Select(e => e.Key).ToList())
        {
            Action action = this.events[eventIndex].Value;
            this.events.Remove(eventIndex);
            action();
        }
    }
}
