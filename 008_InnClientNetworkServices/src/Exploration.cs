/*
 * Wraps the exploration start, finish and cancel calls. Each one posts the request the caller
 * built to a fixed route through RequestWithLoading on the stored helper.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class Exploration
    {
        RawClientRequestHelper client;

        public Exploration(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void Start(StartExplorationRequestInfo requestInfo, CallbackDelegate<ExplorationInfo> callback)
            => client.RequestWithLoading("/exploration/start", requestInfo, callback);

        public void Finish(FinishExplorationRequestInfo requestInfo, CallbackDelegate<ExplorationResultInfo> callback)
            => client.RequestWithLoading("/exploration/finish", requestInfo, callback);

        /// <summary>
        /// Cancel's callback is untyped, so it gets no reply object. Start returns an
        /// ExplorationInfo and finish returns an ExplorationResultInfo.
        /// </summary>
        public void Cancel(CancelExplorationRequestInfo requestInfo, CallbackDelegate callback)
            => client.RequestWithLoading("/exploration/cancel", requestInfo, callback);
    }
}
