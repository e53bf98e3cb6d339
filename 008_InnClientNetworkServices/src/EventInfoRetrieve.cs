/*
 * Retrieves the current event information from the server in one loading request with no body, and
 * delivers the EventInfo result to the callback.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class EventInfoRetrieve
    {
        private RawClientRequestHelper client;

        public EventInfoRetrieve(RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void Retrieve(CallbackDelegate<EventInfo> callback)
        {
            client.RequestWithLoading<EventInfo>("/eventinforetrieve/retrieve", callback);
        }
    }
}
