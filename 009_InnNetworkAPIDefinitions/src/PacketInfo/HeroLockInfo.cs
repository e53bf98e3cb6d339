/*
 * Sets or clears the lock on one hero, chosen by ID.
 */
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class HeroLockInfo
    {
        public long HeroID;
        public bool IsLock;
    }
}
