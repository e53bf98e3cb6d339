using System;
using System.Collections.Generic;
using gartaVel.Engine.Time;
using UnityEngine;

/// <summary>
/// Runs actions when their time comes: each registered event runs once, on the first frame at or
/// after its time.
/// </summary>
public class RealTimeEventManager : MonoBehaviour
{
    private List<KeyValuePair<UTCDateTime, Action>> instantEvents = new List<KeyValuePair<UTCDateTime, Action>>();

    public void RegisterInstantEvent(UTCDateTime time, Action action)
    {
        this.instantEvents.Add(new KeyValuePair<UTCDateTime, Action>(time, action));
    }

    private void Update()
    {
        UTCDateTime now = TimeManager.Now;
        List<KeyValuePair<UTCDateTime, Action>> dueEvents = this.instantEvents.FindAll(instantEvent => instantEvent.Key <= now);
        this.instantEvents.RemoveAll(instantEvent => instantEvent.Key <= now);
        foreach (KeyValuePair<UTCDateTime, Action> dueEvent in dueEvents)
        {
            dueEvent.Value();
        }
    }
}
