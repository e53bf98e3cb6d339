/*
 * Handles an infinite dungeon run from entry to exit. Enter sends entry info and returns a permit,
 * SaveProgress pushes progress during the run, and Return sends exit info and gets a return
 * permit. Help items are used by their unique index. All calls share the helper from the raw
 * client.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class InfiniteDungeon
    {
        RawClientRequestHelper client;

        public InfiniteDungeon(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 인피니트 던전에 입장
        /// </summary>
        public void Enter(InfiniteDungeonEnterInfo requestInfo, CallbackDelegate<InfiniteDungeonEnterPermitInfo> callback)
        {
            client.RequestWithLoading<InfiniteDungeonEnterInfo, InfiniteDungeonEnterPermitInfo>("/infinitedungeon/enter", requestInfo, callback);
        }

        /// <summary>
        /// 인피니트 던전의 진행정보를 저장.<br/>
        /// 로딩없이 저장.
        /// </summary>
        /// <param name="requestInfo"></param>
        public void SaveProgress(InfiniteDungeonProgressInfo requestInfo)
        {
            // No callback is passed, so the caller gets no outcome from this save.
            client.Request<InfiniteDungeonProgressInfo>("/infinitedungeon/saveprogress", requestInfo);
        }

        /// <summary>
        /// 인피니트 던전에서 나감.<br/>
        /// 이 작업은 로딩을 요구함.
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="callback"></param>
        public void Return(InfiniteDungeonReturnInfo requestInfo, CallbackDelegate<InfiniteDungeonReturnPermitInfo> callback)
        {
            client.RequestWithLoading<InfiniteDungeonReturnInfo, InfiniteDungeonReturnPermitInfo>("/infinitedungeon/return", requestInfo, callback);
        }

        public void UseHelpItem(int helpItemUniqueIndex, CallbackDelegate callback)
        {
            // The type argument is object, so the int index is boxed and sent as an object body;
            // the callback gets no typed result.
            client.RequestWithLoading<object>("/infinitedungeon/usehelpitem", helpItemUniqueIndex, callback);
        }
    }
}
