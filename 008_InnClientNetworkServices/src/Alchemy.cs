/*
 * Exposes start, complete, cancel and boost calls for alchemy production. Each is a single loading
 * request to an "/alchemy/..." path, sent through the helper taken from the raw client. Every call
 * names both its request type and its result type. Start yields an AlchemyProductionInfo, while
 * the other three yield an AlchemyProductInfo.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class Alchemy
    {
        /// <summary>
        /// Shared by all four calls; it is set once in the constructor and never reassigned here.
        /// </summary>
        RawClientRequestHelper client;

        public Alchemy(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 연금술 제작 시작
        /// </summary>
        public void StartProduction(StartAlchemyProductionRequestInfo requestInfo, CallbackDelegate<AlchemyProductionInfo> callback)
        {
            client.RequestWithLoading<StartAlchemyProductionRequestInfo, AlchemyProductionInfo>("/alchemy/start", requestInfo, callback);
        }

        /// <summary>
        /// 연금술 제작 완료 처리
        /// </summary>
        public void CompleteProduction(CompleteAlchemyProductionRequestInfo requestInfo, CallbackDelegate<AlchemyProductInfo> callback)
        {
            client.RequestWithLoading<CompleteAlchemyProductionRequestInfo, AlchemyProductInfo>("/alchemy/complete", requestInfo, callback);
        }

        /// <summary>
        /// 연금술 제작 중단
        /// </summary>
        public void CancelProduction(CancelAlchemyProductionRequestInfo requestInfo, CallbackDelegate<AlchemyProductInfo> callback)
        {
            // Cancel returns the same AlchemyProductInfo type as completion, so callers can handle
            // both results through one path.
            client.RequestWithLoading<CancelAlchemyProductionRequestInfo, AlchemyProductInfo>("/alchemy/cancel", requestInfo, callback);
        }

        /// <summary>
        /// 연금술 제작 부스트
        /// </summary>
        public void BoostProduction(BoostAlchemyProductionRequestInfo requestInfo, CallbackDelegate<AlchemyProductInfo> callback)
        {
            client.RequestWithLoading<BoostAlchemyProductionRequestInfo, AlchemyProductInfo>("/alchemy/boost", requestInfo, callback);
        }
    }
}
