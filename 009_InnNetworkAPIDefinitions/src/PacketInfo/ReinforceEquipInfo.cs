/*
 * Requests reinforcing equipment to a new level with an int-to-int map of materials used; the
 * permit returns the gold used and the resulting item.
 */
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class ReinforceEquipmentRequestInfo
    {
        public long      EquipmentId;
        public int       NewReinforceLevel;
        public Dictionary<int, int> UsedMaterials;
    }

    public class ReinforceEquipmentPermitInfo
    {
        public int      UseGold;
        public ItemInfo ReulstItem;
    }
}
