/*
 * Buys from the infinite shop by gacha type through the raw client's request helper. The type is
 * wrapped in an InfiniteShopRequestInfo, and the server's InfiniteShopResponseInfo goes to the
 * callback.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class InfiniteShop
    {
        private RawClients.RawClientRequestHelper client;

        public InfiniteShop(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        public void Purchase(InfiniteGachaType gachaType, RawClients.CallbackDelegate<InfiniteShopResponseInfo> callback)
        {
            client.RequestWithLoading<InfiniteShopRequestInfo, InfiniteShopResponseInfo>(@"/infiniteshop/purchase", new InfiniteShopRequestInfo() { GachaType = gachaType }, callback);
        }
    }
}
