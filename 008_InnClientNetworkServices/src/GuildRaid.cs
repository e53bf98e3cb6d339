using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo.Guild.Raid;
using System.Collections.Generic;

namespace Inn.Client.Network.Services
{
    public class GuildRaid
    {
        RawClientRequestHelper client;

        public GuildRaid(RawClient rawClient)
        {
            client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 길드원들의 진행상황과 전체 탐색 진행 상황 및 본인 탐색 정보를 얻을 수 있다.
        /// </summary>
        /// <param name="callback"></param>
        public void GetExplorationInfo(CallbackDelegate<GuildRaidExplorationInfo> callback, FailoverDelegate failover)
        {
            // These GuildRaid calls pass the caller's failover, which still releases the indicator
            // before it runs.
            client.RequestWithLoading("/guildraid/getexplorationinfo", callback, failover);
        }

        /// <summary>
        /// 탐색을 시작합니다.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="callback"></param>
        public void StartExploration(int request, CallbackDelegate callback, FailoverDelegate failover)
        {
            // The int is sent as the packet content. Its meaning is defined by the server route.
            client.RequestWithLoading("/guildraid/startexploration", request, callback, failover);
        }

        /// <summary>
        /// 탐색 지원을 합니다.
        /// </summary>
        /// <param name="request"></param>
        /// <param name="callback"></param>
        public void SupportExploration(List<long> request, CallbackDelegate callback, FailoverDelegate failover)
        {
            // The whole list is serialized as the content. An empty list is sent as an empty JSON
            // array.
            client.RequestWithLoading("/guildraid/supportexploration", request, callback, failover);
        }

        /// <summary>
        /// 탐색에 성공하고 돌아온 경우 호출합니다.
        /// 보상이 리턴됩니다.
        /// </summary>
        /// <param name="callback"></param>
        public void CompleteExploration(CallbackDelegate<List<long>> callback, FailoverDelegate failover)
        {
            // No content is sent, and the reward arrives as a list of longs in the callback.
            client.RequestWithLoading("/guildraid/completeexploration", callback, failover);
        }

        /// <summary>
        /// 탐색 실패시 다시 시작할 때 호출합니다.
        /// </summary>
        /// <param name="callback"></param>
        public void RetryExploration(CallbackDelegate callback)
        {
            // No failover is given, so failures fall to the default after the indicator is
            // released.
            client.RequestWithLoading("/guildraid/retryexploration", callback);
        }

        public void AccelerateExploration(int request, CallbackDelegate callback, FailoverDelegate failover)
        {
            client.RequestWithLoading("/guildraid/accelerateexploration", request, callback, failover);
        }

        public void GetBossInfo(CallbackDelegate<GuildRaidBossInfo> callback, FailoverDelegate failover)
        {
            client.RequestWithLoading("/guildraid/getbossinfo", callback, failover);
        }

        /// <summary>
        /// 길드 레이드의 일일 입장 횟수 초기화할 때 호출합니다.
        /// </summary>
        /// <param name="callback"></param>
        public void RefreshEnterCount(CallbackDelegate callback)
        {
            client.RequestWithLoading("/guildraid/refreshentercount", callback);
        }

        /// <summary>
        /// 현재 길드 레이드 정비시간인지 확인합니다.
        /// </summary>
        /// <param name="callback"></param>
        public void IsMaintenanceTime(CallbackDelegate<bool> callback)
        {
            // The answer comes back as a bool through the generic callback. The indicator is
            // released before that callback runs.
            client.RequestWithLoading("/guildraid/ismaintenancetime", callback);
        }


        /// <summary>
        /// 길드 레이드 상위 3개 길드순위와 기여도 순위 상위 10명 을 리턴합니다.
        /// </summary>
        /// <param name="callback"></param>
        public void GetHighRanking(CallbackDelegate<GuildRaidGuildRankingInfo[]> callback)
        {
            client.RequestWithLoading("/guildraid/gethighranking", callback);
        }

        /// <summary>
        /// 이전 탐색 정보를 요청합니다.
        /// </summary>
        /// <param name="callback"></param>
        public void GetCompletedExplorationInfo(CallbackDelegate<GuildRaidExplorationCompletedInfo> callback)
        {
            client.RequestWithLoading("/guildraid/getcompletedexploration", callback);
        }

        /// <summary>
        /// 이전 시즌 길드 레이드 보상 확인을 위해 호출합니다.
        /// </summary>
        public void CheckGuildRaidGuildReward(CallbackDelegate<GuildRaidSeasonRewardInfo> callback)
        {
            // Unlike the other calls here, this skips the loading indicator, so no Need or Release
            // events fire for it.
            client.Request("/guildraid/checklastseasonreward", callback);
        }
    }
}
