/*
 * Wraps the two collect-event endpoints through the raw client's request helper.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class CollectEvent
    {
        private RawClients.RawClientRequestHelper client;

        public CollectEvent(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void GetProduct(int request, RawClients.CallbackDelegate callback)
        {
            // Here the single type argument is the body type, int, and the callback carries no
            // payload.
            client.RequestWithLoading<int>(@"/collectevent/getreward", request, callback);
        }
        public void GetPropFromTavern(RawClients.CallbackDelegate<int> callback)
        {
            // Here the single type argument is the response type: no body is passed and the
            // callback is typed int.
            client.RequestWithLoading<int>(@"/collectevent/getitem", callback);
        }
    }
}
