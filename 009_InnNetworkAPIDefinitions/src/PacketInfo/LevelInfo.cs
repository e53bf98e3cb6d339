/*
 * Describes one inn level instance: spec name, floor, level and a raw integer status flag.
 */
using gartaVel.Engine.Time;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class LevelInfo
    {
        public long InstanceID;
        public string SpecName;
        public int floor;
        public int Level;
        public int RawStatusFlag;
    }
}
