/*
 * Wraps three touch-event endpoints. Each sends only a path and returns an int through the
 * callback.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class TouchEvent
    {
        private RawClients.RawClientRequestHelper client;

        public TouchEvent(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// Uses the plain Request call with the response type as its only type argument. GetGold
        /// and GetGem follow the same shape with different paths.
        /// </summary>
        public void GetTrash(RawClients.CallbackDelegate<int> callback)
        {
            client.Request<int>(@"/touchevent/gettrash", callback);
        }
        public void GetGold(RawClients.CallbackDelegate<int> callback)
        {
            client.Request<int>(@"/touchevent/getgold", callback);
        }
        public void GetGem(RawClients.CallbackDelegate<int> callback)
        {
            client.Request<int>(@"/touchevent/getgem", callback);
        }
    }
}
