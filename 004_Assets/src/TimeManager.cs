using gartaVel.Engine.Time;

/// <summary>
/// The game's clock. The client keeps no offset from the server's clock, so a time the server
/// gives is used as it is.
/// </summary>
public static class TimeManager
{
    public static UTCDateTime Now
    {
        get { return UTCDateTime.Now; }
    }

    public static UTCDateTime GetClientTime(UTCDateTime serverTime)
    {
        return serverTime;
    }
}
