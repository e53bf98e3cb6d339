/*
 * Holds peddler messages. Visiting peddlers carry the sender, the products and a return time,
 * while sent peddlers carry only a return time; both sit in long-keyed maps in the current state,
 * along with the next refresh time. A new-visit message repeats the visited part. Buying names a
 * store and item IDs and returns the items bought. Registering lists item instance IDs with a
 * price type, and leaving names a store.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Peddlers;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class PeddlerBuyerInfo
    {
        public long StoreID { get; set; }
        public long[] BuyItemList { get; set; }
    }

    public class PeddlerGetInfo
    {
        public long UserID { get; set; }
        public long StoreID { get; set; }
        /// <summary>
        /// Marks a dummy store; VisitedPeddlerInfo carries the same flag.
        /// </summary>
        public bool IsDummy { get; set; }
    }

    public class VisitedPeddlerInfo
    {
        public long SenderUserId { get; set; }
        public string SenderUserName { get; set; }
        public PeddlerItemInfo[] SalesProducts { get; set; }
        public UTCDateTime ReturnTime { get; set; }
        public bool IsDummy { get; set; }
    }

    public class SentPeddlerInfo
    {
        public UTCDateTime ReturnTime;
    }

    public class ReturnedPeddlerInfo
    {
        public PeddlerItemInfo[] SalesProducts;
    }

    public class CurrentPeddlerStateInfo
    {
        public UTCDateTime NextVisitedPeddlerRefreshTime;
        public Dictionary<long, VisitedPeddlerInfo> VisitedPeddlers;
        public Dictionary<long, SentPeddlerInfo> SentPeddlers;
    }

    public class NewVisitPeddlersInfo
    {
        public UTCDateTime NextVisitedPeddlerRefreshTime;
        public Dictionary<long, VisitedPeddlerInfo> VisitedPeddlers;
    }

    public class LeavePeddlerInfo
    {
        public long StoreId;
    }

    public class BoughtVisitedPeddlerStoreProductsInfo
    {
        public ItemInfo[] BoughtProducts;
    }

    public class PeddlerSenderInfo
    {
        public long StoreID { get; set; }
        public RegisterItemInfo[] RegisterItems { get; set; }
    }

    public class RegisterItemInfo
    {
        public long ItemInstanceID { get; set; }
        public PeddlerSellingPriceType PriceType { get; set; }
    }

}
