/*
 * Wraps the lucky-shop endpoints: reading the shop list, buying an entry by index and forcing a
 * refresh of the list.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class LuckyShop
    {
        private RawClients.RawClientRequestHelper client;

        public LuckyShop(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// GetShopList and ForceRefreshShopList both send no body and both return a LuckyShopInfo;
        /// they differ only in the path.
        /// </summary>
        public void GetShopList(RawClients.CallbackDelegate<LuckyShopInfo> callback)
        {
            client.RequestWithLoading<LuckyShopInfo>(@"/luckyshop/getlist", callback);
        }
        /// <summary>
        /// The index is sent as the bare int body.
        /// </summary>
        public void Purchase(int index, RawClients.CallbackDelegate<LuckyShopBoughtInfo> callback)
        {
            client.RequestWithLoading<int, LuckyShopBoughtInfo>(@"/luckyshop/purchase", index, callback);
        }
        public void ForceRefreshShopList(RawClients.CallbackDelegate<LuckyShopInfo> callback)
        {
            client.RequestWithLoading<LuckyShopInfo>(@"/luckyshop/forcerefresh", callback);
        }
    }
}
