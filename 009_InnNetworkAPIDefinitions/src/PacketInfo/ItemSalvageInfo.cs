/*
 * Requests disassembly of equipment by ID and returns the resulting materials as an int-to-int
 * map.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class DisassembleEquipmentsRequestInfo
    {
        public List<long>                   DisassembleEquipmentIdList;
    }

    public class DisassembledEquipmentsInfo
    {
        public Dictionary<int, int>         ResultMaterials;
    }
}
