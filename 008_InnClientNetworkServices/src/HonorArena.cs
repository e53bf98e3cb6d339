/*
 * Calls the server's honor arena endpoints: entering, matching refresh and lookup, starting and
 * ending battles, and season settlement. It also covers status, leaderboards, past rankers and
 * their parties, and the super grand slam rune, party and winner mascot settings. Every method is
 * one loading request through the helper taken from the raw client, and the class keeps no state
 * besides that helper. Any ordering between these calls, such as entering before battling, is left
 * to callers and the server; nothing here enforces it.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Inn.Client.Network.Services
{
    public class HonorArena
    {
        RawClientRequestHelper client;

        public HonorArena(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 명예의 전당 진입이 가능한지 여부를 체크하고 진입 인스턴스 및 데이터 보관.
        /// </summary>
        public void Enter(CallbackDelegate callback)
        {
            // No body is sent, and the callback only signals completion with no typed result.
            client.RequestWithLoading("/honorarena/enter", callback);
        }

        public void CheckFreeRefreshCount(CallbackDelegate<HonorArenaFreeRefreshMatchingCountCheckInfo> callback)
        {
            // Lets callers read the free refresh count before calling RefreshMatching, which takes
            // a failover delegate.
            client.RequestWithLoading<HonorArenaFreeRefreshMatchingCountCheckInfo>("/honorarena/checkfreerefreshcount", callback);
        }

        /// <summary>
        /// 매칭 정보 갱신.
        /// </summary>
        public void RefreshMatching(CallbackDelegate<HonorArenaRefreshMatchingResultInfo> callback, FailoverDelegate failover)
        {
            // Takes a failover delegate, unlike GetMatching below, which only reads and has none.
            client.RequestWithLoading<HonorArenaRefreshMatchingResultInfo>("/honorarena/refreshmatching", callback, failover);
        }

        /// <summary>
        /// 현재 보관중인 매칭 편성정보를 받아온다.
        /// </summary>
        public void GetMatching(CallbackDelegate<HonorArenaMatchingCandidatesInfo> callback)
        {
            client.RequestWithLoading<HonorArenaMatchingCandidatesInfo>("/honorarena/getmatching", callback);
        }

        /// <summary>
        /// 명예의 전당 전투 시작. 전투 진입 가능여부 및 적 편성정보가 리턴된다.
        /// </summary>
        public void BeginBattle(HonorArenaBeginRequestInfo request, CallbackDelegate<ArenaPlayerInfo> callback, FailoverDelegate failover)
        {
            client.RequestWithLoading<HonorArenaBeginRequestInfo, ArenaPlayerInfo>("/honorarena/beginbattle", request, callback, failover);
        }

        /// <summary>
        /// 명예의 전당 전투 종료.
        /// </summary>
        public void EndBattle(bool isVictory, CallbackDelegate callback, FailoverDelegate failover)
        {
            // The result is sent as a bare bool, true for a victory, and nothing but completion
            // comes back.
            client.RequestWithLoading<bool>("/honorarena/endbattle", isVictory, callback, failover);
        }

        /// <summary>
        /// 명예의 전당 최종 정산 수행
        /// </summary>
        public void Calculate(CallbackDelegate<HonorArenaSeasonRewardInfo> callback)
        {
            // Settlement sends no body and returns the season reward info.
            client.RequestWithLoading<HonorArenaSeasonRewardInfo>("/honorarena/calculate", callback);
        }

        /// <summary>
        /// 유저의 명예의 전당 진행 현황을 질의합니다.
        /// </summary>
        public void Status(CallbackDelegate<ArenaStatusInfo> callback)
        {
            client.RequestWithLoading<ArenaStatusInfo>("/honorarena/status", callback);
        }

        /// <summary>
        /// 플레이어 정보를 객수를 선택해 조회합니다.
        /// </summary>
        public void SelectLeaderboard(long start, long end, CallbackDelegate<ArenaRankerShortProfile[]> callback)
        {
            // The two bounds are wrapped into a new ArenaLeaderboardSelectRequestInfo. For
            // example, start 1 and end 10 produce Start = 1 and End = 10 in the body, and the
            // callback receives an array of ranker profiles.
            client.RequestWithLoading<ArenaLeaderboardSelectRequestInfo, ArenaRankerShortProfile[]>("/honorarena/selectleaderboard", new ArenaLeaderboardSelectRequestInfo { Start = start, End = end }, callback);
        }

        public void GetHonorArenaRankerOfTheLast5Weeks(CallbackDelegate<ArenaRankerShortProfile[]> callback)
        {
            client.RequestWithLoading<ArenaRankerShortProfile[]>("/honorarena/rankersof5weeks", callback);
        }

        public void GetHonorArenaRankerOfTheGradeListInfo(HeroGrade grade, CallbackDelegate<HonorArenaRankerListInfo> callback)
        {
            // The HeroGrade value alone is the body, and it selects which grade's ranker list
            // comes back.
            client.RequestWithLoading<HeroGrade, HonorArenaRankerListInfo>("/honorarena/rankersofthegrade", grade, callback);
        }

        public void GetHonorArenaRankerPartyInfo(int seasonIndex, CallbackDelegate<HonorArenaRankerPartyInfo> callback, FailoverDelegate failover)
        {
            // The season index is sent as an int, and a failover delegate is supplied for this
            // lookup.
            client.RequestWithLoading<int, HonorArenaRankerPartyInfo>("/honorarena/rankerpartyoftheseason", seasonIndex, callback, failover);
        }

        public void GetSuperGrandSlamUserProfile(CallbackDelegate<ArenaRankerShortProfile> callback)
        {
            client.RequestWithLoading<ArenaRankerShortProfile>("/honorarena/getsupergrandslammer", callback);
        }

        public void GetSuperGrandSlamPartyInfo(CallbackDelegate<HonorArenaSuperGrandSlamRankerParyInfo> callback, FailoverDelegate failover)
        {
            client.RequestWithLoading<HonorArenaSuperGrandSlamRankerParyInfo>("/honorarena/getsupergrandslamparty", callback, failover);
        }

        public void SetSuperGrandSlamRune(int runeIndex, CallbackDelegate callback)
        {
            // Setting the rune sends only its int index and returns no typed result;
            // GetSuperGrandSlamRune reads it back as a HonorArenaSuperGrandSlamRuneInfo.
            client.RequestWithLoading<int>("/honorarena/setsupergrandslamrune", runeIndex, callback);
        }

        public void GetSuperGrandSlamRune(CallbackDelegate<HonorArenaSuperGrandSlamRuneInfo> callback)
        {
            client.RequestWithLoading<HonorArenaSuperGrandSlamRuneInfo>("/honorarena/getsupergrandslamrune", callback);
        }

        public void SetWinnerMascotCharacter(string characterUniqueName, CallbackDelegate callback)
        {
            // The mascot is named by its character unique name string; GetWinnerMascotCharacter
            // returns it as a HonorArenaWinnerMascotInfo.
            client.RequestWithLoading<string>("/honorarena/setwinnermascot", characterUniqueName, callback);
        }

        public void GetWinnerMascotCharacter(CallbackDelegate<HonorArenaWinnerMascotInfo> callback)
        {
            client.RequestWithLoading<HonorArenaWinnerMascotInfo>("/honorarena/getwinnermascot", callback);
        }

        // param1: userID
        public void GetPartyInfo(long userID, CallbackDelegate<ArenaPlayerInfo> callback)
        {
            // The long ID is the whole body, and the party comes back as the same ArenaPlayerInfo
            // type that BeginBattle returns.
            client.RequestWithLoading<long, ArenaPlayerInfo>("/honorarena/getpartyinfo", userID, callback);
        }

    }
}
