/*
 * Asks the server to recompute stamina or to refill it, using plain Request rather than
 * RequestWithLoading. Both calls return UpdateStaminaResultInfo to the callback, so one handler
 * can serve either.
 */
namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;
    using Inn.Network.API.Definitions.Types;

    public class Stamina
    {
        private RawClient rawClient;
        private RawClientRequestHelper client;

        public Stamina(RawClient rawClient)
        {
            this.rawClient = rawClient;
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 현재의 스태미나를 계산한 뒤 업데이트합니다.
        /// </summary>
        /// <param name="callback">UpdateStaminaResultInfo</param>
        public void UpdateAndGetStamina(CallbackDelegate<UpdateStaminaResultInfo> callback)
        {
            // No request body is sent; only the reply type is named.
            this.client.Request<UpdateStaminaResultInfo>(
                "/stamina/updateandgetstamina",
                callback
                );
        }

        /// <summary>
        /// 스태미나를 채웁니다.
        /// </summary>
        /// <param name="type">StaminaRefillType의 한 종</param>
        /// <param name="callback">UpdateStaminaResultInfo</param>
        public void RefillStamina(StaminaRefillType type, CallbackDelegate<UpdateStaminaResultInfo> callback)
        {
            // The refill type enum value itself is the request body, with no wrapper object, and
            // no failover delegate is passed.
            this.client.Request<StaminaRefillType, UpdateStaminaResultInfo>(
                "/stamina/refillstamina",
                type,
                callback
                );
        }
    }
}
