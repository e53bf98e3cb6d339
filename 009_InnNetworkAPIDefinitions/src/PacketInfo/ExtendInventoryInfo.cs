/*
 * Holds inventory messages: extending one inventory type, selling equipment by instance ID or misc
 * items by index with matching counts, and a refreshed snapshot with the inventory size and item
 * and hero maps keyed by long IDs.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class ExtendInventoryRequestInfo
    {
        public InventoryType TargetInventoryType;
    }


    public class SaleInventoryEquipItemsRequestInfo
    {
        public long[] EquipItemInstanceIdList;
    }

    public class SaleInventoryMiscItemsRequestInfo
    {
        public int[] MiscItemUniqueIndexList;
        public int[] MiscItemCountList;
    }


    public class InventoryRefreshResultInfo
    {
        public int InvenSize;
        public System.Collections.Generic.Dictionary<long, ItemInfo> ItemInventory;
        public System.Collections.Generic.Dictionary<long, HeroInfo> HeroInventory;
    }
}
