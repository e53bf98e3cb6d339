/*
 * State of a peddler sent by one user to a store: status, sender, store, time window, arrival time
 * and the items it carries. CreateAndInitialize builds a Ready peddler with default start and end
 * times and an empty item array, so ItemList can be enumerated without a null check. ArriveTime
 * and IsDummy keep their defaults.
 */
using gartaVel.Engine.Time;

namespace Inn.Network.API.Definitions.Peddlers
{
    public class PeddlerInfo
    {
        public PeddlerStatus Status { get; set; }

        public long SenderID { get; set; }

        public string SenderName { get; set; }

        public long StoreID { get; set; }

        public UTCDateTime StartTime { get; set; }

        public UTCDateTime EndTime { get; set; }

        public UTCDateTime ArriveTime { get; set; }
    
        public PeddlerItemInfo[] ItemList { get; set; }

        public bool IsDummy { get; set; }

        public static PeddlerInfo CreateAndInitialize(long userID, string userName, long storeID)
        {
            var newInfo = new PeddlerInfo();

            newInfo.Status = PeddlerStatus.Ready;
            newInfo.StartTime = default(UTCDateTime);
            newInfo.EndTime = default(UTCDateTime);
            newInfo.SenderID = userID;
            newInfo.SenderName = userName;
            newInfo.StoreID = storeID;
            newInfo.ItemList = new PeddlerItemInfo[0];

            return newInfo;
        }
    }
}
