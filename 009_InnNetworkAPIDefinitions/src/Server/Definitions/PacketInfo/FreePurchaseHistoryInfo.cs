/*
 * Carries free purchase history for a cash shop spec index: last and next purchase times as
 * UTCDateTime and the last interval in hours.
 */
using gartaVel.Engine.Time;

namespace Server.Definitions.PacketInfo
{
	public class FreePurchaseHistoryInfo
    {
        public UTCDateTime LastPurchaseTime { get; set; }
        public UTCDateTime NextPurchaseTime { get; set; }
        public int LastIntervalHour { get; set; }
        public int CashShopSpecIndex = 0;
    }
}
