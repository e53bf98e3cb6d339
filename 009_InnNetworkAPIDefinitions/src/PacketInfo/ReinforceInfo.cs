using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 증축 정보
    public class GuildFloorStatusInfo
    {
        public GuildFloorType FloorType;   // 층 타입.
        /// <summary>
        /// The fields below default to false and null. Which of them must be present depends on
        /// IsReinforcing.
        /// </summary>
        public int Level;           // 증축 레벨.

        // 증축 상태 정보
        // (완료된 것이 있어 새로운 증축을 시작하지 못하는 경우가 아니라면 - (완료 대기중인 증축정보가 존재))
        public bool IsReinforcing = false;

        // 종료 시각 (IsReinforcing이 true일시, 반드시 정보가 있음)
        public UTCDateTime ReinforceEndTime;

        // 데미지 입힌 유저 리스트. (IsReinforcing이 true일시, 반드시 정보가 있음)
        public List<GuildReinforceShortUserInfo> ReinforceUserInfos;

        // 완료된 것이 있어 새로운 증축을 시작하지 못하는 경우 : IsReinforcing이 false일시, 반드시 정보가 있음)
        public GuildReinforceDetailUserInfo MyReinforceInfo;
    }

    // 길드 증축에 힘을 보탠 유저 정보 (자세히)
    public class GuildReinforceDetailUserInfo
    {
        /// <summary>
        /// Detail form of a contributor. It adds heroes, the floor and the top-accelerator flag to
        /// what GuildReinforceShortUserInfo has, but drops that type's update and completion times.
        /// </summary>
        public long UserID { get; set; }

        public string UserName { get; set; }

        public AccountMascotInfo Mascot { get; set; }

        public int AccelerationCount { get; set; }

        // 기여도
        public float ReinforcePoint { get; set; }

        // 진행 속도
        public float ReinforceSpeed { get; set; }

        // 힘을 보탠 영웅들 (증축 종료시점의 정보)
        public List<HeroInfo> Heroes { get; set; }

        // 어떤 층의 증축에 참여했는지 (클라이언트와 결과 보상시 처리용)
        public GuildFloorType FloorType { get; set; }

        // 길드 가속만으로 달성한 Top-2 여부
        public bool TopAccelerator { get; set; }
    }

    // 증축 완료 정보.
    public class GuildReinforceCompleteInfo
    {
        /// <summary>
        /// FloorType and FloorLevel identify which upgrade finished. ParticipatedUserInfos is null
        /// unless filled.
        /// </summary>
        public GuildFloorType FloorType { get; set; }

        public int FloorLevel { get; set; }

        // 참여한 유저 목록.
        public List<GuildReinforceDetailUserInfo> ParticipatedUserInfos { get; set; }
    }

    // 참여한 유저들의 정보. (간략화 버전) -> 짧음, 비동기적인것.
    public class GuildReinforceShortUserInfo
    {
        /// <summary>
        /// Short form of a contributor. It has no hero list, but records when its point was last
        /// updated and when it completed.
        /// </summary>
        public long UserID { get; set; }

        public string UserName { get; set; }

        public AccountMascotInfo Mascot { get; set; }

        public GuildFloorType FloorType { get; set; }

        public int AccelerationCount { get; set; }

        // 기여도
        public float ReinforcePoint { get; set; }
        
        // 진행 속도
        public float ReinforceSpeed { get; set; }

        // 해당 길드 참여정보 마지막 갱신 시각
        public UTCDateTime LastPointUpdatedTime { get; set; }

        // 해당 길드 참여정보 완료 시각 ( 완료되지 않았다면 default(UTCDateTime) )
        public UTCDateTime CompletedTime { get; set; }
    }
}
