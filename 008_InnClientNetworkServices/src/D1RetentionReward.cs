/*
 * Asks the server for the D1 retention reward with no request body. The loading indicator stays up
 * until the request ends.
 */
using Inn.Client.Network.RawClients;

namespace Inn.Client.Network.Services
{
    /// <summary>
    /// D1Retention 이벤트 서비스
    /// </summary>
    public class D1RetentionReward
    {
        private RawClient rawClient;
        private RawClientRequestHelper client;

        public D1RetentionReward(RawClient rawClient)
        {
            this.rawClient = rawClient;
            this.client = rawClient.RequestHelper;
        }

        public void GetReward(CallbackDelegate callback)
        {
            // This overload sends a fresh empty object as the body, and the callback receives no
            // value.
            client.RequestWithLoading("/d1retentionreward/getreward", callback);
        }
    }
}
