using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class HonorArenaSeasonRewardInfo
    {
        // 시즌 ID
        public string SeasonID { get; set; }

        // 시즌 순위
        public long Rank { get; set; }

        // 시즌 토탈
        public long Total { get; set; }

        // 명예 포인트 보상
        public int HonorPointReward { get; set; }
    }

    public class HonorArenaBeginRequestInfo
    {
        // 팀 정보
        public PartyInfo PartyInfo { get; set; }

        // 전직 팀(던전용) 정보
        public long[] DungeonPartyInfo { get; set; }

        // 땀땀이 사용 여부
        public bool UseGem { get; set; }

        public int HelpItemUniqueIndex { get; set; }              // 지참 아이템 인덱스.

        // 매칭 요청한 유저 정보
        public ArenaPlayerInfo MatchingTargetUser { get; set; }
    }

    public class HonorArenaMatchingCandidatesInfo
    {
        public ArenaPlayerInfo[] Candidates;
    }

    /// <summary>
    /// Holds the free matching refresh count and its next refresh time.
    /// HonorArenaRefreshMatchingResultInfo reports the same pair after a refresh, plus ResultGem.
    /// </summary>
    public class HonorArenaFreeRefreshMatchingCountCheckInfo
    {
        public int Count;
        public gartaVel.Engine.Time.UTCDateTime NextRefreshTime;
    }

    public class HonorArenaRefreshMatchingResultInfo
    {
        public long ResultGem;
        public int ResultFreeRefreshCount;
        public gartaVel.Engine.Time.UTCDateTime NextRefreshTime;
    }

    public class HonorArenaRankerListRequestInfo
    {
        public HeroGrade SeasonGrade;
    }

    public class HonorArenaRankerListInfo
    {
        public ArenaRankerShortProfile[] RankerList;
    }

    public class HonorArenaRankerPartyRequestInfo
    {
        /// <summary>
        /// seasonIndex is lowercase, unlike the SeasonIndex and AchievedSeasonIndex members in this
        /// file. Renaming it changes the member name seen by anything that maps fields by name.
        /// </summary>
        public int seasonIndex;
        public HeroGrade SeasonGrade;
    }

    public class HonorArenaRankerPartyInfo
    {
        public AccountMascotInfo Mascot;
        public string UserName;
        public HeroInfo[] Party;
    }

    public class HonorArenaSuperGrandSlamRankerParyInfo
    {
        /// <summary>
        /// One party per season grade, keyed by HeroGrade like SeasonGrade in the ranker requests.
        /// </summary>
        public Dictionary<HeroGrade, HeroInfo[]> PartyRecords;
    }

    public class HonorArenaSuperGrandSlamRuneInfo
    {
        /// <summary>
        /// 최고 기록자 이름
        /// </summary>
        public string NamePrefix;

        /// <summary>
        /// 장비의 유니크 인덱스
        /// </summary>
        public int RuneUniqueIndex;

        /// <summary>
        /// 기록을 달성 했던 시즌 인덱스
        /// </summary>
        public int AchievedSeasonIndex;

        /// <summary>
        /// 결전의 룬 판매 기간
        /// </summary>
        public gartaVel.Engine.Time.UTCDateTime SaleEndTime;

        /// <summary>
        /// 새로 판매할 결전의 룬이 있는지 여부 (없으면 false, 있으면 true 이며 이 클라이언트는 해당 아이템의 UI를 갱신해야 함..)
        /// </summary>
        public bool HasNewRune;
    }

    /// <summary>
    /// Identifies the winner by CharacterUniqueName and UserName, together with the season index.
    /// </summary>
    public class HonorArenaWinnerMascotInfo
    {
        public string CharacterUniqueName;
        public string UserName;
        public int SeasonIndex;
    }
}
