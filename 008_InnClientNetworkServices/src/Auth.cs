/*
 * Logs in through the request helper. When the response carries an API key, that key is stored on
 * the shared raw client before the response is passed on to the caller.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class Auth
    {
        private RawClients.RawClient rawClient;
        private RawClients.RawClientRequestHelper client;

        public Auth(RawClients.RawClient rawClient)
        {
            this.rawClient = rawClient;
            client = rawClient.RequestHelper;
        }

        public void Login(LoginRequestInfo requestInfo, RawClients.CallbackDelegate<AuthLoginToClient> callback, RawClients.FailoverDelegate failover)
        {
            rawClient.InitPacketIndex();
            // The caller's callback is wrapped so that the key is stored first and code inside the
            // callback already sees it on rawClient. failover is passed through unchanged and does
            // not touch ApiKey.
            client.RequestWithLoading<LoginRequestInfo, AuthLoginToClient>(@"/auth/login", requestInfo, (ret) =>
            {
                // A null response or a null apikey leaves the previous key in place.
                if (ret != null && ret.apikey != null)
                {
                    rawClient.ApiKey = ret.apikey;
                }

                // callback may be null; the key is still stored in that case.
                if (callback != null)
                {
                    callback(ret);
                }
            }, failover);
        }
    }
}
