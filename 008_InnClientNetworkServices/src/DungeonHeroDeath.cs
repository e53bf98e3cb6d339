/*
 * Reports hero deaths to the server, for one hero or for all at once, through the plain Request
 * call.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class DungeonHeroDeath
    {
        private RawClients.RawClientRequestHelper client;

        public DungeonHeroDeath(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// No callback or failover is passed, so the caller is never told when or whether this
        /// request finishes.
        /// </summary>
        public void HeroDeath(DungeonHeroDeathInfo requestInfo)
        {
            client.Request<DungeonHeroDeathInfo>(@"/dungeonherodeath/singlehero", requestInfo);
        }
        public void AllHeroDeath(DungeonHeroDeathAllInfo requestInfo, RawClients.CallbackDelegate callback)
        {
            client.Request<DungeonHeroDeathAllInfo>(@"/dungeonherodeath/allhero", requestInfo, callback);
        }
    }
}
