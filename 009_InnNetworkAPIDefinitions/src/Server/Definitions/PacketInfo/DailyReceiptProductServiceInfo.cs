/*
 * Carries a product index with the end of its service period and its next receive time, both as
 * UTCDateTime.
 */
using gartaVel.Engine.Time;

namespace Server.Definitions.PacketInfo
{
    public class DailyReceiptProductServiceInfo
    {
        public int ProductIndex = 0;
        public UTCDateTime ServiceEndTime { get; set; }
        public UTCDateTime NextReceiveTime { get; set; }
    }
}
