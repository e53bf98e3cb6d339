/*
 * Holds consignment store messages: selling equipment through a store level, a store's products on
 * sale and sold records with item and buyer, income in gold and experience, a hero buying an item
 * from a store, and closing a store.
 */
using gartaVel.Engine.Time;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class SellEquipmentsRequestInfo
    {
        public long StoreLevelId;
        public List<long> EquipmentIdsToSell;
    }

    public class SoldOutInfo
    {
        public ItemInfo Product;
        public long BuyerId;
    }

    public class ConsignmentSaleInfo
    {
        public long StoreId;
        public int StoreLevel;
        public List<long> ProductsOnSale;
        public List<SoldOutInfo> SoldOutProducts;
    }

    public class IncomeResultInfo
    {
        public int EarnedGold;
        public int EarnedExp;
    }

    public class BuyEquipmentByHeroRequestInfo
    {
        public long StoreLevelId;
        public long TargetItemId;
        public long BuyerHeroId;
    }

    public class SoldEquipmentToHeroInfo
    {
        public SoldOutInfo SoldInfo;
    }

    public class CloseStoreRequestInfo
    {
        public long StoreLevelId;
    }
}
