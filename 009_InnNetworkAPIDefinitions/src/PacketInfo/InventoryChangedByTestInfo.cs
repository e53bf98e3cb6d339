/*
 * Returns equipment and misc inventories keyed by long IDs, and a hero list, after a test change.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class InventoryChangedByTestInfo
    {
        public Dictionary<long, ItemInfo> EquipmentItemInventory;
        public Dictionary<long, ItemInfo> MiscItemInventory;
        public List<HeroInfo> heroList;
    }
}
