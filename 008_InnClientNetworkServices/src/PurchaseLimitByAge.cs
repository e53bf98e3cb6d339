/*
 * Wraps the age-based purchase-limit endpoints. Checking a product ID returns a bool, and setting
 * the age sends a caller-built PurchaseLimitByAgeInfo and only reports completion.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class PurchaseLimitByAge
    {
        private RawClients.RawClientRequestHelper client;

        public PurchaseLimitByAge(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// The product ID string is sent as the bare body.
        /// </summary>
        public void CheckAgeLimit(string productId, RawClients.CallbackDelegate<bool> callback)
        {
            client.RequestWithLoading<string, bool>(@"/purchaselimitbyage/checkagelimit", productId, callback);
        }
        public void SetAge(PurchaseLimitByAgeInfo info, RawClients.CallbackDelegate callback)
        {
            client.RequestWithLoading<PurchaseLimitByAgeInfo>(@"/purchaselimitbyage/setage", info, callback);
        }
    }
}
