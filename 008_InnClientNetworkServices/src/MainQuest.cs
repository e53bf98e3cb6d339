/*
 * Carries a main quest's lifecycle and its dialog state to the server. Complete, cancel and fail
 * all send a ClearMainQuestInfo. The get, update and clear dialog calls each return a
 * MainQuestDialogStatusInfo. Every call except the progress update uses RequestWithLoading.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

namespace Inn.Client.Network.Services
{
    public class MainQuest
    {
        RawClientRequestHelper client;

        public MainQuest(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        public void StartMainQuest(StartMainQuestInfo request, CallbackDelegate<StartMainQuestResultInfo> callback)
            => this.client.RequestWithLoading("/mainquest/start", request, callback);

        public void CompleteMainQuest(ClearMainQuestInfo requestInfo, CallbackDelegate<ClearMainQuestResultInfo> callback)
           => this.client.RequestWithLoading("/mainquest/complete", requestInfo, callback);

        /// <summary>
        /// Cancel reuses the clear request and result types; only the route tells the two outcomes
        /// apart.
        /// </summary>
        public void CancelMainQuest(ClearMainQuestInfo requestInfo, CallbackDelegate<ClearMainQuestResultInfo> callback)
           => this.client.RequestWithLoading("/mainquest/cancel", requestInfo, callback);

        /// <summary>
        /// The progress update goes through plain Request with a bare long as its payload, and its
        /// callback has no reply type.
        /// </summary>
        public void UpdateMainQuestProgress(long requestInfo, CallbackDelegate callback)
            => this.client.Request("/mainquest/updatecount", requestInfo, callback);

        /// <summary>
        /// Fail shares ClearMainQuestInfo with complete and cancel but expects no reply data.
        /// </summary>
        public void FailMainQuest(ClearMainQuestInfo requestInfo, CallbackDelegate callback)
           => this.client.RequestWithLoading("/mainquest/fail", requestInfo, callback);

        public void GetDialogStatus(CallbackDelegate<MainQuestDialogStatusInfo> callback)
            => this.client.RequestWithLoading("/mainquest/getdialogstatus", callback);

        public void UpdateDialogStatus(MainQuestDialogStatusInfo requestInfo, CallbackDelegate<MainQuestDialogStatusInfo> callback)
            => this.client.RequestWithLoading("/mainquest/updatedialogstatus", requestInfo, callback);

        public void ClearDialogStatus(CallbackDelegate<MainQuestDialogStatusInfo> callback)
            => this.client.RequestWithLoading("/mainquest/cleardialogstatus", callback);
    }
}
