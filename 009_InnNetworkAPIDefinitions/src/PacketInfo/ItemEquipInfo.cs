/*
 * Equips a list of items on a hero, or unequips one item from a hero by its equipped index.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class ItemEquipInfo
    {
        public long      HeroID;
        public List<long> ItemIDs;
    }
    
    public class ItemUnequipInfo
    {
        public long HeroID;
        public int  EquippedItemIndex;       
    }
}
