/*
 * Buys a guild shop product by sending only its integer index in a loading request; the callback
 * receives no typed result.
 */
using Inn.Client.Network.RawClients;

namespace Inn.Client.Network.Services
{
    public class GuildShop
    {
        RawClientRequestHelper client;

        public GuildShop(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 길드 샵 상품 구매
        /// </summary>
        public void BuyProduct(int index, CallbackDelegate callback)
        {
            client.RequestWithLoading<int>("/guildshop/buyproduct", index, callback);
        }
    }
}
