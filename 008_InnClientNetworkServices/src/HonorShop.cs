/*
 * Requests honor shop draws, sending the bare shop item index as the payload and getting a
 * HonorShopResponseInfo back.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class HonorShop
    {
        RawClientRequestHelper client;

        public HonorShop(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void Gacha(int shopItemIndex, CallbackDelegate<HonorShopResponseInfo> callback) =>
            this.client.RequestWithLoading("/honorshop/gacha", shopItemIndex, callback);

        /// <summary>
        /// Same payload and reply type as Gacha; only the route differs.
        /// </summary>
        public void TutoGacha(int shopItemIndex, CallbackDelegate<HonorShopResponseInfo> callback) =>
            this.client.RequestWithLoading("/honorshop/tutogacha", shopItemIndex, callback);
    }
}
