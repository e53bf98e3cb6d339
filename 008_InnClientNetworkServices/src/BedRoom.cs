/*
 * Wraps the bedroom endpoints for using a bed, cancelling that use and completing it. Each method
 * takes a caller-built request object and forwards it with a fixed path through the raw client's
 * request helper. Only completing returns data, a BedroomBuffInfo, while cancelling reports bare
 * completion. No call here takes a failover delegate.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class BedRoom
    {
        private RawClients.RawClientRequestHelper client;

        public BedRoom(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void UseBed(UseBedRequestInfo request, RawClients.CallbackDelegate<UsingBedInfo> callback)
        {
            client.RequestWithLoading<UseBedRequestInfo, UsingBedInfo>(@"/bedroom/use", request, callback);
        }
        public void CancelUsingBed(CancelUsingBedRequestInfo request, RawClients.CallbackDelegate callback)
        {
            client.RequestWithLoading<CancelUsingBedRequestInfo>(@"/bedroom/cancelusing", request, callback);
        }
        public void CompleteUsingBed(CompleteUsingBedRequestInfo request, RawClients.CallbackDelegate<BedroomBuffInfo> callback)
        {
            client.RequestWithLoading<CompleteUsingBedRequestInfo, BedroomBuffInfo>(@"/bedroom/completeusing", request, callback);
        }
    }
}
