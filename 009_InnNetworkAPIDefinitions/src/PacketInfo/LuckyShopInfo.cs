using gartaVel.Engine.Time;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 럭키샵 정보
    public class LuckyShopInfo
    {
        // 럭키샵 다음 갱신일시
        public UTCDateTime NextRefreshTime;

        // 럭키샵에서 구매했던 물건별 구매 시각.
        // 여기에 없다면 한번도 구매하지 않은것.
        public Dictionary<int, UTCDateTime> ProductPurchasedTime;

        // 럭키샵에서 구매했던 물건별 구매 횟수.
        public Dictionary<int, int> ProductPurchasedCount;
    }

    // 럭키샵 구매 정보
    public class LuckyShopBoughtInfo
    {
        // 구매한 상품
        public ItemInfo PurchasedItem;

        // 땀땀이 + 비용
        public Types.CostType CostType;
        /// <summary>
        /// The amount charged in the currency named by CostType just above.
        /// </summary>
        public int PurchasedCostAmount;
    }
}
