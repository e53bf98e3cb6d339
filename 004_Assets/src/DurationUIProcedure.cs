using System;

/// <summary>
/// How a job's time is written on the screens.
/// </summary>
public static class DurationUIProcedure
{
    private const string SlowedColor = "ff4b4b";

    /// <summary>
    /// "hh:mm:ss" (hours past 24 are kept, up to 99:59:59 in two digits); red when the time is
    /// lengthened because a full party lacks mastery.
    /// </summary>
    public static string GetDurationLabelWithMasteryColor(TimeSpan duration, bool isMasteryEnough, int memberCount, int maxMemberCount)
    {
        string text = string.Format("{0:00}:{1:00}:{2:00}", (int)duration.TotalHours, duration.Minutes, duration.Seconds);
        if (!isMasteryEnough && memberCount >= maxMemberCount)
        {
            return string.Format("[{0}]{1}[-]", SlowedColor, text);
        }
        return text;
    }
}
