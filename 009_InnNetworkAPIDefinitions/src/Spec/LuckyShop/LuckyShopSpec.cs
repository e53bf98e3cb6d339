/*
 * One lucky shop offer: display strings, shop and package types, a purchase limit over a day
 * count, a package ID and a gem cost. PackageID is only an int, and no package object is held
 * here.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.LuckyShop
{
    public class LuckyShopSpec
    {
        public int UniqueIndex;
        public string UiNameID;
        public string UiDescID;
        public string UiTextureName;
        public LuckyShopShopType ShopType;
        public LuckyShopPackageType PackageType;
        public int PurchaseLimit;
        public int PurchaseDurationDay;
        public int PackageID;
        public int GemCost;
    }
}
