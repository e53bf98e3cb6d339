/*
 * Drives a floor reinforcement through start, complete, cancel and boost calls, all through
 * RequestWithLoading. Start takes a prepared request and returns a FloorReinforceStatusInfo. The
 * other three identify the floor by its level instance ID.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class InnCustomize
    {
        RawClientRequestHelper client;

        public InnCustomize(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void StartFloorReinforce(InnCustomizeReinforceStartRequestInfo request, CallbackDelegate<FloorReinforceStatusInfo> callback)
            => this.client.RequestWithLoading("/inncustomize/start", request, callback);

        /// <summary>
        /// Only complete and cancel take a FailoverDelegate, which is passed as the fourth argument
        /// alongside the callback.
        /// </summary>
        public void CompleteFloorReinforce(long levelID, int useGem, CallbackDelegate callback, FailoverDelegate failover)
        {
            var request = new InnCustomizeReinforceCompleteRequestInfo { LevelInstanceID = levelID, UseGem = useGem};
            this.client.RequestWithLoading("/inncustomize/complete", request, callback, failover);
        }

        /// <summary>
        /// Unlike complete and boost, cancel sends the bare level ID instead of wrapping it in a
        /// request object.
        /// </summary>
        public void CancelFloorReinforce(long levelID, CallbackDelegate callback, FailoverDelegate failover)
            => this.client.RequestWithLoading("/inncustomize/cancel", levelID, callback, failover);

        public void BoostFloorReinforce(long levelID, CallbackDelegate callback)
        {
            var request = new InnCustomizeReinforceBoostRequestInfo { LevelInstanceID = levelID };
            this.client.RequestWithLoading("/inncustomize/boost", request, callback);
        }
    }
}
