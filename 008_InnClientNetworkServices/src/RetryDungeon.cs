/*
 * Asks the server either to retry a dungeon, which returns a RetryDungeonInfo, or to remove the
 * retry; neither request has a body.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class RetryDungeon
    {
        private RawClientRequestHelper client;

        public RetryDungeon(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void Retry(CallbackDelegate<RetryDungeonInfo> callback)
        {
            client.RequestWithLoading<RetryDungeonInfo>("/retrydungeon/retry", callback);
        }

        public void Remove(CallbackDelegate callback)
        {
            // Removal passes only the path and the callback, so nothing but completion reaches the
            // caller.
            client.RequestWithLoading("/retrydungeon/remove", callback);
        }
    }
}
