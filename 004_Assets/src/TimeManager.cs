using gartaVel.Engine.Time;

/// <summary>
/// The game's clock.
/// </summary>
public static class TimeManager
{
    public static UTCDateTime Now
    {
        get { return UTCDateTime.Now; }
    }
}
