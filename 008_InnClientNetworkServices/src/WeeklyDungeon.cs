/*
 * Sends weekly dungeon enter, return, rebirth and reset calls through RequestWithLoading. Enter
 * and return get permit replies, while rebirth and reset use untyped callbacks.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class WeeklyDungeon
    {
        RawClientRequestHelper client;

        public WeeklyDungeon(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void Enter(WeeklyDungeonEnterInfo requestInfo, CallbackDelegate<WeeklyDungeonEnterPermitInfo> callback)
            => client.RequestWithLoading("/weeklydungeon/enter", requestInfo, callback);

        public void Return(WeeklyDungeonReturnInfo requestInfo, CallbackDelegate<WeeklyDungeonReturnPermitInfo> callback)
            => client.RequestWithLoading("/weeklydungeon/return", requestInfo, callback);

        public void Rebirth(WeeklyDungeonRebirthInfo requestInfo, CallbackDelegate callback)
            => client.RequestWithLoading("/weeklydungeon/rebirth", requestInfo, callback);

        /// <summary>
        /// Reset has no data to send, yet it posts a fresh empty object instead of using the
        /// body-less overload seen in other services. A non-null payload therefore always goes out.
        /// </summary>
        public void Reset(CallbackDelegate callback)
            => client.RequestWithLoading("/weeklydungeon/reset", new object(), callback);
    }
}
