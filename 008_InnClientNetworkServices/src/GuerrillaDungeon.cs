/*
 * Wraps the guerrilla-dungeon endpoints for entering, returning, adding a stage and rebirth. Each
 * method forwards a caller-built request object with a fixed path to the raw client's request
 * helper. Enter and Return deliver typed permit objects, while Add and Rebirth only report
 * completion.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class GuerrillaDungeon
    {
        private RawClients.RawClientRequestHelper client;

        public GuerrillaDungeon(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// This is the only call in this class with a failover delegate.
        /// </summary>
        public void Enter(GuerrillaDungeonEnterInfo requestInfo, RawClients.CallbackDelegate<GuerrillaDungeonEnterPermitInfo> callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<GuerrillaDungeonEnterInfo, GuerrillaDungeonEnterPermitInfo>(@"/guerrilladungeon/enter", requestInfo, callback, failover);
        }
        public void Return(GuerrillaDungeonReturnInfo requestInfo, RawClients.CallbackDelegate<GuerrillaDungeonReturnPermitInfo> callback)
        {
            client.RequestWithLoading<GuerrillaDungeonReturnInfo, GuerrillaDungeonReturnPermitInfo>(@"/guerrilladungeon/return", requestInfo, callback);
        }
        public void Add(GuerrillaDungeonAddInfo requestInfo, RawClients.CallbackDelegate callback)
        {
            // Uses the plain Request call, unlike the other three methods, which use
            // RequestWithLoading.
            client.Request<GuerrillaDungeonAddInfo>(@"/guerrilladungeon/addstage", requestInfo, callback);
        }
        public void Rebirth(GuerrillaDungeonRebirthInfo requestInfo, RawClients.CallbackDelegate callback)
        {
            client.RequestWithLoading<GuerrillaDungeonRebirthInfo>(@"/guerrilladungeon/rebirth", requestInfo, callback);
        }
    }
}
