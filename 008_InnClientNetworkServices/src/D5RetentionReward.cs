/*
 * Reads the D5 retention event info and asks the server to try sending the reward mail. Each call
 * sends no request content and shows the loading indicator.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    /// <summary>
    /// D5Retention 이벤트 서비스
    /// </summary>
    public class D5RetentionReward
    {
        private RawClient rawClient;
        private RawClientRequestHelper client;

        public D5RetentionReward(RawClient rawClient)
        {
            this.rawClient = rawClient;
            this.client = rawClient.RequestHelper;
        }

        public void GetInfo(CallbackDelegate<D5RetentionInfo> callback)
        {
            // The helper sends a null body and passes the deserialized D5RetentionInfo to the
            // callback after the indicator is released.
            client.RequestWithLoading("/d5retntionreward/getinfo", callback);
        }

        public void TrySendRewardMail(CallbackDelegate callback)
        {
            // The CallbackDelegate overload sends an empty object as the body.
            client.RequestWithLoading("/d5retntionreward/trysendrewardmail", callback);
        }
    }
}
