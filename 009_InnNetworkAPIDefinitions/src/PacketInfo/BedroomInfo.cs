/*
 * Holds the data exchanged for bedroom beds. Requests use, cancel or complete a bed by its index,
 * and completion carries a gem cost. The in-use record and the buff record tie a hero to a bed
 * level with finish times. Maintenance-expense collection is a separate pair: a request by level
 * ID, and a result with the gold earned and the next gain time.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class EarnMaintenanceExpenseRequestInfo
    {
        public long TargetLevelId;
    }

    public class EarnedMaintenanceExpenseInfo
    {
        public int EarnedGoldAmount;
        public UTCDateTime NewGainTime;
    }

    public class UsingBedInfo
    {
        public int BedLevel;
        public int BedIndex;
        public long UsingHeroId;
        public int UsedGold;
        public UTCDateTime StartTime;
        public UTCDateTime FinishTime;
    }

    public class BedroomBuffInfo
    {
        public int BedLevel;
        public long UsingHeroId;
        public UTCDateTime BuffFinishTime;
    }

    public class UseBedRequestInfo
    {
        public int BedIndex;
        public long UsingHeroId;
    }

    public class CancelUsingBedRequestInfo
    {
        public int BedIndex;
    }

    public class CompleteUsingBedRequestInfo
    {
        public int BedIndex;
        public int GemCost;
    }
}
