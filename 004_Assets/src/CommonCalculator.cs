using System;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The game's shared formulas.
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
    /// The gems to finish a work at once: the work type's full cost (LegendaryTavernConstants) in
    /// proportion to the time left, rounded up.
    /// </summary>
    public static int GetImmediatelyCompleteGemCost(WorkType workType, int remainingSeconds, int workSeconds)
    {
        int fullCost;
        switch (workType)
        {
            case WorkType.Build:
                fullCost = LegendaryTavernConstants.ImmediateGemCost_Build;
                break;
            case WorkType.Alchemy:
                fullCost = LegendaryTavernConstants.ImmediateGemCost_Alchemy;
                break;
            case WorkType.Cook:
                fullCost = LegendaryTavernConstants.ImmediateGemCost_Cook;
                break;
            case WorkType.Bed:
                fullCost = LegendaryTavernConstants.ImmediateGemCost_Bed;
                break;
            case WorkType.Training:
                fullCost = LegendaryTavernConstants.ImmediateGemCost_Training;
                break;
            case WorkType.Modify:
                fullCost = LegendaryTavernConstants.ImmediateGemCost_Modify;
                break;
            case WorkType.Exploration:
                fullCost = LegendaryTavernConstants.ImmediateGemCost_Exploration;
                break;
            case WorkType.GameMachine:
                fullCost = LegendaryTavernConstants.ImmediateGemCost_GameMachine;
                break;
            default:
                throw new ArgumentException("No immediate completion cost for " + workType);
        }
        return (int)Math.Ceiling((double)fullCost * remainingSeconds / workSeconds);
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
