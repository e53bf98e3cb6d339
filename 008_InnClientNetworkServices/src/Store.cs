/*
 * Sends three store requests: registering equipment for consignment sale, selling equipment to a
 * hero, and closing the store. Each passes the caller's request object unchanged and forwards the
 * typed reply to the callback. Registering and closing go through RequestWithLoading, while the
 * hero sale uses plain Request.
 */
namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;

    /// <summary>
    /// 상점 API
    /// </summary>
    public class Store
    {
        /// <summary>
        /// Assigned once in the constructor from the given RawClient and used by every request.
        /// </summary>
        private RawClientRequestHelper client;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="rawClient"></param>
        public Store(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 장비를 판매 등록한다.
        /// </summary>
        /// <param name="callback">result ConsignmentSaleInfo</param>
        public void RegisterEquipmentsToSell(SellEquipmentsRequestInfo requestInfo, CallbackDelegate<ConsignmentSaleInfo> callback)
        {
            this.client.RequestWithLoading<SellEquipmentsRequestInfo, ConsignmentSaleInfo>(
                "/store/registerequipmentstosell",
                requestInfo,
                callback
                );
        }

        /// <summary>
        /// 용병에게 장비를 판매한다.
        /// </summary>
        /// <param name="callback">result SoldEquipmentToHeroInfo</param>
        public void BuyEquipmentByHero(BuyEquipmentByHeroRequestInfo requestInfo, CallbackDelegate<SoldEquipmentToHeroInfo> callback)
        {
            this.client.Request<BuyEquipmentByHeroRequestInfo, SoldEquipmentToHeroInfo>(
                "/store/buyequipmentbyhero",
                requestInfo,
                callback
                );
        }

        /// <summary>
        /// 상점을 닫는다.
        /// </summary>
        /// <param name="callback">result IncomeResultInfo</param>
        public void CloseStore(CloseStoreRequestInfo requestInfo, CallbackDelegate<IncomeResultInfo> callback)
        {
            // The IncomeResultInfo reply is handed to the callback; as in the other store calls,
            // no failover delegate is passed.
            this.client.RequestWithLoading<CloseStoreRequestInfo, IncomeResultInfo>(
                "/store/closestore",
                requestInfo,
                callback
                );
        }

    }
}
