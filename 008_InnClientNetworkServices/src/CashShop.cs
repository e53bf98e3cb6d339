/*
 * Wraps the cash-shop endpoints: buying a product, fetching all product costs, checking whether an
 * event product can be bought, and getting the weekly hero class. Each method forwards to the raw
 * client's request helper and delivers the typed result to the callback.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;


namespace Inn.Client.Network.Services
{
    public class CashShop
    {
        private RawClients.RawClientRequestHelper client;

        public CashShop(RawClients.RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// This is the only call in this class that also takes a failover delegate.
        /// </summary>
        public void BuyProduct(BuyCashShopProductRequestInfo request, RawClients.CallbackDelegate<BoughtCashShopProductInfo> callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<BuyCashShopProductRequestInfo, BoughtCashShopProductInfo>(@"/cashshop/buyproduct", request, callback, failover);
        }
        public void GetAllProductCost(RawClients.CallbackDelegate<ProductCostInfo> callback)
        {
            client.RequestWithLoading<ProductCostInfo>(@"/cashshop/getallproductcost", callback);
        }
        /// <summary>
        /// The int is sent as the bare body, and the server's bool reaches the callback.
        /// </summary>
        public void CheckEventProductPurchasable(int request, RawClients.CallbackDelegate<bool> callback)
        {
            client.RequestWithLoading<int, bool>(@"/cashshop/checkeventproduct", request, callback);
        }
        public void GetWeeklyHeroClass(RawClients.CallbackDelegate<ClassType> callback)
        {
            client.RequestWithLoading<ClassType>(@"/cashshop/getweeklyheroclass", callback);
        }
    }
}
