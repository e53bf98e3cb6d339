using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// Game rules shared by several screens.
/// </summary>
public static class CommonCalculator
{
    /// <summary>
    /// A job's time in seconds: a full party short of the required point takes longer in the ratio
    /// required / power (60 min at 50 of 100 takes 120 min); otherwise the job's own time.
    /// </summary>
    public static int CalculateEffectiveDurationByMastery(int seconds, int requiredPoint, int power, int memberCount, int maxMemberCount)
    {
        if (power < requiredPoint && power > 0 && memberCount >= maxMemberCount)
        {
            return (int)((long)seconds * requiredPoint / power);
        }
        return seconds;
    }

    /// <summary>
    /// Whether the event of that type runs at the time: false when the server gave no time for it.
    /// </summary>
    public static bool IsEventActivated(EventInfo eventInfo, LimitedEventType eventType, UTCDateTime now)
    {
        EventTimeInfo timeInfo = eventInfo.TargetEventInfo(eventType);
        return timeInfo != null && timeInfo.IsEventActivated(now);
    }
}
