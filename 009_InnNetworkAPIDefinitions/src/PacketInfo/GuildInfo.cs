using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    /// <summary>
    /// Member row inside GuildInfo.MemberInfos. It carries the user's name but no user ID.
    /// </summary>
    public class GuildMemberInfo
    {
        public string UserName;
        public int AccountLevel;
        public AccountMascotInfo Mascot;
        public GuildMemberType MemberType;
        public long RecentGuildPoint;
        public int RecentAttendCheckCount;
        public UTCDateTime LastLoginTime;
    }

    public class CreateGuildRequestInfo
    {
        public string Name;
        public string CountryCode;
        public int LogoID;
        public string Description;
        public string Notice;
        public bool IsPrivateGuild;
    }

    /// <summary>
    /// Full guild record. Its lists and dictionaries are null unless filled; MemberInfos,
    /// JoinRequestUserIDs and ProductPurchasedCount are set to null explicitly.
    /// </summary>
    public class GuildInfo
    {
        public long ID;
        public string Name;                 // 길드 이름
        public string CountryCode;           // 길드 국가
        public int LogoID;                  // 길드 로고
        public string Description;                 // 길드 소개 글
        public string Notice;               // 길드 공지사항
        public bool IsPrivateGuild;         // 비공개 길드 여부

        public string MasterUserName;       // 길드 마스터 이름
        public int Level;                   // 길드 레벨
        public int MaxMemberCount;          // 길드 최대 가입 인원

        public long GuildExp;               // 경험치
        public long GuildPoint;             // 포인트

        public long GuildGem;               // 잼 (길드 증축에 사용.)
        public long GuildToken;             // 토큰

        /// <summary>
        /// This is an int here, while GuildMemberInfo and UserGuildInfo hold RecentGuildPoint as a
        /// long.
        /// </summary>
        public int RecentGuildPoint;        // 주간 길드 점수
        public int LastAttendCheckedUserCount;        // 지난주 주간 출석한 유저 수
        public int AttendCheckedUserCount;            // 이번주 주간 출석한 유저 수
        public long Rank;                   // 쿼리에서 select된 가변 필드

        public List<GuildMemberInfo> MemberInfos = null;      // 길드 멤버 정보.
        public List<long> JoinRequestUserIDs = null;          // 가입 요청한 회원 ID 리스트.

        // 길드 증축 정보.
        // - Key : FloorType
        // - Value : 상태 정보. (null일 경우 비서에게 문의 요청.)
        public Dictionary<GuildFloorType, GuildFloorStatusInfo> FloorStatus;

        // - 완료되지 않은 증축 정보가 있는지 여부.
        public bool CompletedReinforceExists;

        // 길드 상점 관련 (구매했던 물건별 구매수)
        // - 여기에 없는 경우는 구매하지 않은 것.
        public Dictionary<int, int> ProductPurchasedCount = null;
    }

    public class GuildReinforceRequestInfo
    {
        // 증축 정보.
        public GuildFloorType FloorType;    // 증축 층 타입.
        public List<long> Heroes;           // 파견 영웅들.
    }

    /// <summary>
    /// Listing form of a guild. It has no notice, exp, currency or member list, but adds
    /// MemberCount and IsJoinRequested.
    /// </summary>
    public class GuildShortInfo
    {
        public long ID;
        public string Name;                 // 길드 이름
        public string CountryCode;           // 길드 국가
        public int LogoID;                  // 길드 로고
        public string Description;                 // 길드 소개 글
        public bool IsPrivateGuild;         // 비공개 길드 여부

        public string MasterUserName;       // 길드 마스터 이름
        public int Level;                   // 길드 레벨
        public int MaxMemberCount;          // 길드 최대 가입 인원

        public long Rank;                    // 길드 순위
        public int RecentGuildPoint;        // 주간 길드 점수
        public int MemberCount;             // 현재 가입 인원
        public bool IsJoinRequested;             // 내가 가입 요청을 한상태인지 체크 (요청 중 true)
    }

    /// <summary>
    /// A single user's standing in one guild, referenced by GuildID.
    /// </summary>
    public class UserGuildInfo
    {
        public long GuildID;                          // 길드 ID
        public bool AttendChecked;                    // 출석 체크 여부
        public long GuildPoint;                       // 길드 포인트
        public long RecentGuildPoint;                 // 주간 길드 점수
        public GuildMemberType MemberType;        // 길드 맴버 타입
    }
}
