/*
 * Levels up a formation through the raw client's request helper. The spec ID is sent as the bare
 * int body, and the server's int result is handed to the callback.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class Formation
    {
        private RawClients.RawClientRequestHelper client;

        public Formation(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void LevelupFormation(int specID, RawClients.CallbackDelegate<int> callback)
        {
            client.RequestWithLoading<int, int>(@"/formation/levelup", specID, callback);
        }
    }
}
