/*
 * A queued peddler entry holding sender, store, start, end and arrival times and a dummy flag,
 * with no status or item list.
 */
using gartaVel.Engine.Time;

namespace Inn.Network.API.Definitions.Peddlers
{
    public class PeddlerQueueInfo
    {
        public long SenderID { get; set; }

        public string SenderUserName { get; set; }

        public long StoreID { get; set; }

        public UTCDateTime StartTime { get; set; }

        public UTCDateTime EndTime { get; set; }

        public UTCDateTime ArriveTime { get; set; }

        public bool IsDummy { get; set; }
    }
}
