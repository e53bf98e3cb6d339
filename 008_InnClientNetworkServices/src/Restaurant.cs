/*
 * Wraps four restaurant production calls: start, complete, cancel and boost. Each posts the
 * caller's request object to its endpoint via RequestWithLoading and passes the typed reply to the
 * callback. Start returns a RestaurantProductionInfo, while the other three share
 * RestaurantProductInfo, so one result handler can serve them all.
 */
namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;

    public class Restaurant
    {
        /// <summary>
        /// Taken from the RawClient once in the constructor; every call below goes through it.
        /// </summary>
        private RawClientRequestHelper client;

        public Restaurant(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// The caller builds the request object, which is sent as is; no failover delegate is given
        /// here or in the calls below.
        /// </summary>
        public void StartProduction(StartRestaurantProductionRequestInfo requestInfo, CallbackDelegate<RestaurantProductionInfo> callback)
        {
            this.client.RequestWithLoading<StartRestaurantProductionRequestInfo, RestaurantProductionInfo>(
                "/restaurant/start",
                requestInfo,
                callback
                );
        }

        public void CompleteProduction(CompleteRestaurantProductionRequestInfo requestInfo, CallbackDelegate<RestaurantProductInfo> callback)
        {
            this.client.RequestWithLoading<CompleteRestaurantProductionRequestInfo, RestaurantProductInfo>(
                "/restaurant/complete",
                requestInfo,
                callback
                );
        }

        public void CancelProduction(CancelRestaurantProductionRequestInfo requestInfo, CallbackDelegate<RestaurantProductInfo> callback)
        {
            this.client.RequestWithLoading<CancelRestaurantProductionRequestInfo, RestaurantProductInfo>(
                "/restaurant/cancel",
                requestInfo,
                callback
                );
        }

        public void BoostProduction(BoostRestaurantProductionRequestInfo requestInfo, CallbackDelegate<RestaurantProductInfo> callback)
        {
            this.client.RequestWithLoading<BoostRestaurantProductionRequestInfo, RestaurantProductInfo>(
                "/restaurant/boost",
                requestInfo,
                callback
                );
        }

    }
}
