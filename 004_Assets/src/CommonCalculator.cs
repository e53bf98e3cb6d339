using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// Calculations the screens share.
/// </summary>
public static class CommonCalculator
{
    /// <summary>
    /// Whether the event of that type runs at that time; an event the info does not hold does not.
    /// </summary>
    public static bool IsEventActivated(EventInfo eventInfo, LimitedEventType eventType, UTCDateTime now)
    {
        EventTimeInfo eventTimeInfo = eventInfo == null ? null : eventInfo.TargetEventInfo(eventType);
        return eventTimeInfo != null && eventTimeInfo.IsEventActivated(now);
    }
}
