/*
 * Wraps four scenario dungeon calls: enter, return, rebirth and ticket use. Each sends the
 * caller's request object to its endpoint via RequestWithLoading. Enter, return and ticket use
 * each hand their own permit type to the callback, while rebirth returns no data.
 */
namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;

    public class ScenarioDungeon
    {
        /// <summary>
        /// Set once from the RawClient's RequestHelper and shared by all four calls.
        /// </summary>
        private RawClientRequestHelper client;

        public ScenarioDungeon(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        public void Enter(ScenarioDungeonEnterInfo requestInfo, CallbackDelegate<ScenarioDungeonEnterPermitInfo> callback)
        {
            this.client.RequestWithLoading<ScenarioDungeonEnterInfo, ScenarioDungeonEnterPermitInfo>(
                "/scenariodungeon/enter",
                requestInfo,
                callback
                );
        }

        public void Return(ScenarioDungeonReturnInfo requestInfo, CallbackDelegate<ScenarioDungeonReturnPermitInfo> callback)
        {
            this.client.RequestWithLoading<ScenarioDungeonReturnInfo, ScenarioDungeonReturnPermitInfo>(
                "/scenariodungeon/return",
                requestInfo,
                callback
                );
        }

        /// <summary>
        /// Here the single type argument names the request body, and the callback is the
        /// parameterless form, so success carries no result.
        /// </summary>
        public void Rebirth(ScenarioDungeonRebirthInfo requestInfo, CallbackDelegate callback)
        {
            this.client.RequestWithLoading<ScenarioDungeonRebirthInfo>(
                "/scenariodungeon/rebirth",
                requestInfo,
                callback
                );
        }

        public void UseTicket(ScenarioDungeonUseTicketInfo requestInfo, CallbackDelegate<ScenarioDungeonUseTicketPermitInfo> callback)
        {
            this.client.RequestWithLoading<ScenarioDungeonUseTicketInfo, ScenarioDungeonUseTicketPermitInfo>(
                "/scenariodungeon/useticket",
                requestInfo,
                callback
                );
        }

    }
}
