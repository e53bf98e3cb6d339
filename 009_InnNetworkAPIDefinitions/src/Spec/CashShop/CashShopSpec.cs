/*
 * One cash shop product row covering display, prices in several currencies, supply amounts, a
 * package link, purchase limits and store IDs. FenneraPurchaseSpec derives from it.
 */
using Inn.Network.API.Definitions.Types;
using System;

namespace Inn.Network.API.Definitions.Spec.CashShop
{
    public class CashShopSpec
    {
        public int UniqueIndex;
        public Types.BuildType BuildType;
        public string UiNameID;
        public string IconName;
        public string UiNameSubTextID;
        public CashShopType ShopType;
        public CashShopBonusType BonusType; // 상점 아이콘 효과
        public int SortNumber;
        public CostType PriceType;
        public int Price; // 판매 가격
        public float PriceUSD; // 판매가격 USD
        public int PriceJPY; // 판매가격 JPY
        public float DiscountPercentage; // 정가대비 할인 퍼센트
        public CashShopProductType ProductType;
        public int NumberOfSupply;
        public int AmountPerSupply;
        public int BonusPerSupply;
        public int PackageID;
        public int FreePurchaseIntervalHour;
        public CashShopPackageIntervalType PurchaseDuration;
        /// <summary>
        /// An unset value defaults to DayOfWeek.Sunday.
        /// </summary>
        public DayOfWeek ResetDayOfWeek;
        public int MaxPurchaseCount;
        public string PurchaseProductID;
        public bool OnlyGoogleProduct;
        public string AdjustEventID;

        /// <summary>
        /// Computed on every read, not stored: AmountPerSupply 100 and BonusPerSupply 20 give 120.
        /// NumberOfSupply is not multiplied in, so three supplies still report 120. In the default
        /// unchecked context a sum past int.MaxValue wraps.
        /// </summary>
        public int TotalSupplyAmount { get { return AmountPerSupply + BonusPerSupply; } }
    }
}
