/*
 * Carries one integer: the gold amount added by noblesse.
 */
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class IncreasedGoldByNoblesseInfo
    {
        public int amount; 
    }
}
