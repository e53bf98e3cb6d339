namespace Inn.Client.Network.Services
{
    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;

    /// <summary>
    /// 퀘스트 API
    /// </summary>
    public class Quest
    {
        /// <summary>
        /// Quest calls differ in whether they show a loading state and whether a failover can be
        /// given.
        /// </summary>
        private RawClientRequestHelper client;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="rawClient"></param>
        public Quest(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// 서버의 주간 임무 초기화 주기를 체크하고, 필요하다면 초기화를 진행합니다.
        /// 초기화가 완료됐다면, 초기화된 주간 임무 리스트를 받아옵니다.
        /// </summary>
        public void ResetWeeklyMission(CallbackDelegate<NewWeeklyMissionStateInfo> callback)
        {
            // Sent without a loading state; the server decides whether a reset is due and returns
            // the resulting state.
            this.client.Request<NewWeeklyMissionStateInfo>(
                "/quest/resetweeklymission",
                callback
                );
        }

        /// <summary>
        /// 퀘스트를 완료합니다.
        /// </summary>
        public void Clear(int questId, CallbackDelegate<QuestRewardInfo> callback, FailoverDelegate failover)
        {
            // Only Clear accepts a failover, so a failed reward claim can be handled by the
            // caller.
            this.client.RequestWithLoading<QuestClearRequestInfo, QuestRewardInfo>(
                "/quest/clear",
                new QuestClearRequestInfo { QuestId = questId },
                callback,
                failover
                );
        }

        /// <summary>
        /// 업적 퀘스트의 상태를 업데이트합니다.
        /// </summary>
        public void UpdateAchievementStatus(CallbackDelegate<QuestStateRefreshInfo> callback)
        {
            // The method is named Update, but the endpoint is a status fetch returning refresh
            // info.
            this.client.RequestWithLoading<QuestStateRefreshInfo>(
                "/quest/getachievementstatus",
                callback
                );
        }

        /// <summary>
        /// 주간 퀘스트의 상태를 업데이트합니다.
        /// </summary>
        public void UpdateWeeklyStatus(CallbackDelegate<QuestStateRefreshInfo> callback)
        {
            // The weekly and daily status calls share the result type with the achievement call.
            this.client.RequestWithLoading<QuestStateRefreshInfo>(
                "/quest/getweeklystatus",
                callback
                );
        }

        /// <summary>
        /// 일간 퀘스트의 상태를 업데이트합니다.
        /// </summary>
        public void UpdateDailyStatus(CallbackDelegate<QuestStateRefreshInfo> callback)
        {
            this.client.RequestWithLoading<QuestStateRefreshInfo>(
                "/quest/getdailystatus",
                callback
                );
        }

    }
}
