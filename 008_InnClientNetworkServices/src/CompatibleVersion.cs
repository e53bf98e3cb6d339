/*
 * Fetches a map from long keys to version strings from the server in one loading request with no
 * body, and hands it to the callback unchanged.
 */
using System.Collections.Generic;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions;

namespace Inn.Client.Network.Services
{
    public class CompatibleVersion
    {
        RawClientRequestHelper client;

        public CompatibleVersion(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void GetVersionsInfo(CallbackDelegate<Dictionary<long, string>> callback)
        {
            client.RequestWithLoading<Dictionary<long, string>>("/compatibleversion/getversionsinfo", callback);
        }
    }
}
