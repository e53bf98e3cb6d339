/*
 * Names, by ID, the hero for a rebirth.
 */
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class RebirthInfo
    {
        public long HeroID;
    }
}
