/*
 * Wraps the attendance-check endpoints through the raw client's request helper. UpdateAndGet
 * returns an AttendInfo, and TrySendRewardMail only reports completion.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class AttendCheck
    {
        private RawClients.RawClient rawClient;
        private RawClients.RawClientRequestHelper client;

        public AttendCheck(RawClients.RawClient rawClient)
        {
            this.rawClient = rawClient;
            client = rawClient.RequestHelper;
        }

        public void UpdateAndGet(RawClients.CallbackDelegate<AttendInfo> callback)
        {
            client.RequestWithLoading<AttendInfo>(@"/attendcheck/updateandget", callback);
        }
        public void TrySendRewardMail(RawClients.CallbackDelegate callback)
        {
            // A new empty object is passed as the body, which selects the overload that takes a
            // body and an untyped callback.
            client.RequestWithLoading<object>(@"/attendcheck/trysendrewardmail", new object(), callback);
        }
    }
}
