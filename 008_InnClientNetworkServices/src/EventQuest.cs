/*
 * Drives the event quest lifecycle and its dialog state on the server. Start takes a
 * StartEventQuestInfo, while complete, cancel and fail each send a ClearEventQuestInfo to a
 * different path. Progress updates send a bare long. Three dialog calls read, update and clear an
 * EventQuestDialogStatusInfo, and each returns the resulting status. All calls go through the
 * helper captured in the constructor.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class EventQuest
    {
        private RawClientRequestHelper client;

        public EventQuest(RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 이벤트 퀘스트 시작
        /// </summary>
        /// <param name="request"></param>
        /// <param name="callback"></param>
        public void StartEventQuest(StartEventQuestInfo request, CallbackDelegate<StartEventQuestResultInfo> callback)
        {
            client.RequestWithLoading<StartEventQuestInfo, StartEventQuestResultInfo>("/eventquest/start", request, callback);
        }

        /// <summary>
        /// 이벤트 퀘스트 완료
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="callback"></param>
        public void CompleteEventQuest(ClearEventQuestInfo requestInfo, CallbackDelegate<ClearEventQuestResultInfo> callback)
        {
            client.RequestWithLoading<ClearEventQuestInfo, ClearEventQuestResultInfo>("/eventquest/complete", requestInfo, callback);
        }

        /// <summary>
        /// 이벤트 퀘스트 취소
        /// </summary>
        /// <param name="requestInfo"></param>
        /// <param name="callback"></param>
        public void CancelEventQuest(ClearEventQuestInfo requestInfo, CallbackDelegate<ClearEventQuestResultInfo> callback)
        {
            // Uses the same request and result types as completion; only the path tells the server
            // that this is a cancel.
            client.RequestWithLoading<ClearEventQuestInfo, ClearEventQuestResultInfo>("/eventquest/cancel", requestInfo, callback);
        }

        public void UpdateEventQuestProgress(long requestInfo, CallbackDelegate callback)
        {
            // Unlike every other call here, this uses Request rather than RequestWithLoading, and
            // it sends the long value as the whole body.
            client.Request<long>("/eventquest/updatecount", requestInfo, callback);
        }

        /// <summary>
        /// 이벤트 퀘스트 실패
        /// </summary>
        /// <param name="requestInfo"></param>
        public void FailEventQuest(ClearEventQuestInfo requestInfo, CallbackDelegate callback)
        {
            // Fail passes only the request type, so its callback gets no typed result, unlike
            // complete and cancel.
            client.RequestWithLoading<ClearEventQuestInfo>("/eventquest/fail", requestInfo, callback);
        }

        public void GetDialogStatus(CallbackDelegate<EventQuestDialogStatusInfo> callback)
        {
            client.RequestWithLoading<EventQuestDialogStatusInfo>("/eventquest/getdialogstatus", callback);
        }

        public void UpdateDialogStatus(EventQuestDialogStatusInfo requestInfo, CallbackDelegate<EventQuestDialogStatusInfo> callback)
        {
            client.RequestWithLoading<EventQuestDialogStatusInfo, EventQuestDialogStatusInfo>("/eventquest/updatedialogstatus", requestInfo, callback);
        }

        public void ClearDialogStatus(CallbackDelegate<EventQuestDialogStatusInfo> callback)
        {
            // Sends no body yet still receives a dialog status, so the callback sees the state the
            // server reports after clearing.
            client.RequestWithLoading<EventQuestDialogStatusInfo>("/eventquest/cleardialogstatus", callback);
        }
    }
}
