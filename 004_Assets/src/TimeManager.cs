using gartaVel.Engine.Time;

/// <summary>
/// The game's clock: the current time in UTC, as the server's times are given.
/// </summary>
public static class TimeManager
{
    public static UTCDateTime Now
    {
        get { return UTCDateTime.Now; }
    }
}
