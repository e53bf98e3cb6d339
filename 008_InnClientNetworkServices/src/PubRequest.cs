/*
 * Wraps the pub request cycle: refresh, start, complete, cancel and fail. Each is posted through
 * RequestWithLoading to its own route, with a typed reply where one exists.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class PubRequest
    {
        RawClientRequestHelper client;

        public PubRequest(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void RefreshPubRequest(RefreshPubRequestInfo requestInfo, CallbackDelegate<RefreshPubRequestResultInfo> callback)
            => this.client.RequestWithLoading("/pubrequest/refresh", requestInfo, callback);

        public void StartPubRequest(StartPubRequestInfo requestInfo, CallbackDelegate<StartPubRequestResultInfo> callback)
            => this.client.RequestWithLoading("/pubrequest/start", requestInfo, callback);

        public void CompletePubRequest(CompletePubRequestInfo requestInfo, CallbackDelegate<CompletePubRequestResultInfo> callback)
            => this.client.RequestWithLoading("/pubrequest/complete", requestInfo, callback);

        /// <summary>
        /// Cancel reuses CompletePubRequestInfo and CompletePubRequestResultInfo; only the route
        /// separates it from completion.
        /// </summary>
        public void CancelPubRequest(CompletePubRequestInfo requestInfo, CallbackDelegate<CompletePubRequestResultInfo> callback)
            => this.client.RequestWithLoading("/pubrequest/cancel", requestInfo, callback);

        /// <summary>
        /// Fail sends a bare long instead of a request object, and its callback carries no reply
        /// data.
        /// </summary>
        public void FailPubRequest(long request, CallbackDelegate callback)
            => this.client.RequestWithLoading("/pubrequest/fail", request, callback);
    }
}
