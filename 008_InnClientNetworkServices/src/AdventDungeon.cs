/*
 * Wraps the three advent-dungeon calls: enter, return and rebirth. Each passes a caller-built
 * request object to the shared request helper along with a fixed path and callback. Enter and
 * Return hand a typed permit object to the callback, while Rebirth only signals completion, and
 * none of them takes a failover delegate.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class AdventDungeon
    {
        private RawClients.RawClientRequestHelper client;

        public AdventDungeon(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void Enter(AdventDungeonEnterInfo requestInfo, RawClients.CallbackDelegate<AdventDungeonEnterPermitInfo> callback)
        {
            client.RequestWithLoading<AdventDungeonEnterInfo, AdventDungeonEnterPermitInfo>(@"/adventdungeon/enter", requestInfo, callback);
        }
        public void Return(AdventDungeonReturnInfo requestInfo, RawClients.CallbackDelegate<AdventDungeonReturnPermitInfo> callback)
        {
            client.RequestWithLoading<AdventDungeonReturnInfo, AdventDungeonReturnPermitInfo>(@"/adventdungeon/return", requestInfo, callback);
        }
        /// <summary>
        /// Only the request type is given, so the callback receives no payload.
        /// </summary>
        public void Rebirth(AdventDungeonRebirthInfo requestInfo, RawClients.CallbackDelegate callback)
        {
            client.RequestWithLoading<AdventDungeonRebirthInfo>(@"/adventdungeon/rebirth", requestInfo, callback);
        }
    }
}
