/*
 * Sends event dungeon enter, return and rebirth requests, each with its own info packet. The
 * loading indicator is shown until the request succeeds or its failover gives it up.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class EventDungeon
    {
        RawClientRequestHelper client;
        /// <summary>
        /// 이벤트 던전에 요청을 보낼 클래스의 생성자입니다
        /// </summary>
        /// <param name="rawClient"></param>
        public EventDungeon(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void Enter(EventDungeonEnterInfo requestInfo, CallbackDelegate<EventDungeonEnterPermitInfo> callback, FailoverDelegate failover)
        {
            // Only Enter takes a caller failover. The helper's wrapper runs it, or the default
            // when it is null, and hides the indicator unless it returns Retry.
            client.RequestWithLoading("/eventdungeon/enter", requestInfo, callback, failover);
        }

        public void Return(EventDungeonReturnInfo requestInfo, CallbackDelegate<EventDungeonReturnPermitInfo> callback)
        {
            // With no failover given, a failed return is handled by the helper's default failover.
            client.RequestWithLoading("/eventdungeon/return", requestInfo, callback);
        }

        public void Rebirth(EventDungeonRebirthInfo requestInfo, CallbackDelegate callback)
        {
            client.RequestWithLoading("/eventdungeon/rebirth", requestInfo, callback);
        }
    }
}
