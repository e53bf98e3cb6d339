using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// Game rules shared by several screens.
/// </summary>
public static class CommonCalculator
{
    /// <summary>
    /// Whether the event of that type runs at the time: false when the server gave no time for it.
    /// </summary>
    public static bool IsEventActivated(EventInfo eventInfo, LimitedEventType eventType, UTCDateTime now)
    {
        EventTimeInfo timeInfo = eventInfo.TargetEventInfo(eventType);
        return timeInfo != null && timeInfo.IsEventActivated(now);
    }
}
