/*
 * Describes cash shop purchases. A request names a product index, a cost type and amount, and an
 * optional hero name. The result reports what was spent, including any free purchase used, and
 * what was granted: new heroes and items, package purchase times and counts keyed by product
 * index, and received currencies. It also carries a first amount, a service end time and the next
 * receive time. ProductCostInfo maps product indexes to a cost type and amount pair.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using Server.Definitions.PacketInfo;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class BuyCashShopProductRequestInfo
    {
        public int ProductIndex;
        public CostType PurchaseCostType;
        public int CostAmount;
        public string HeroNameToPurchase;
    }

    public class BoughtCashShopProductInfo
    {
        public CostType UsedType;
        public int UsedAmount;
        public FreePurchaseHistoryInfo UsedFreePurchase;

        public List<HeroInfo> NewHeroes;
        public List<ItemInfo> NewEquips;
        public List<ItemInfo> NewMiscItems;

        public Dictionary<int, UTCDateTime> PackageProductPurchaseTime;
        public Dictionary<int, int> PackageProductPurchaseCount;
        public Dictionary<CostType, int> ReceivedMoneys;
        public int FirstReceivedAmount;
        public UTCDateTime ServiceEndTime;
        public UTCDateTime NextReceiveTime;

        public long PaidGemAmount;
        public long PaidGoldAmount;
    }

    public class ProductCostInfo
    {
        public Dictionary<int, KeyValuePair<CostType, int>> ProductCostList;
    }
}
