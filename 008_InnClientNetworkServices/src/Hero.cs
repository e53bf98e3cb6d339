/*
 * Sends two hero flag updates, a hire notice check and a lock toggle. Each builds its small
 * request object from the hero ID and passes an optional callback.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class Hero
    {
        RawClientRequestHelper client;

        public Hero(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void HireNotifyCheck(long heroID, CallbackDelegate callback = null)
        {
            client.Request("/hero/hirenoticheck", new HireNotiCheckInfo { HeroID = heroID }, callback);
        }

        /// <summary>
        /// The callback may be left out, in which case null is handed on to Request.
        /// </summary>
        public void SetHeroLock(long heroID, bool isLock, CallbackDelegate callback = null)
        {
            client.Request("/hero/lock", new HeroLockInfo { HeroID = heroID, IsLock = isLock }, callback);
        }
    }
}
