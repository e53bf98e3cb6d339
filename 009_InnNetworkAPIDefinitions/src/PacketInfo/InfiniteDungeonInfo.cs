using System.Collections.Generic;
using gartaVel.Engine.Time;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 무한 대장정☆입장
    public class InfiniteDungeonEnterInfo
    {
        public string TargetStageSpec;
        public List<long> PartyMembers;
        /// <summary>
        /// RetryDungeonInfo carries SkipWaveMembers and a round number (as InfiniteRound) for
        /// retries.
        /// </summary>
        public List<long> SkipWaveMembers;
        public int HelpItemUniqueIndex;           // 지참 아이템 인덱스.
        public int Round;                         // 몇회차인지 체크.
    }

    // 무한 대장정 챕터 입장 정보
    public class InfiniteDungeonProgressInfo
    {
        /// <summary>
        /// Reports the wave count and score so far, along with the party's state.
        /// </summary>
        public int ReachedWaveCount;
        public int EarnedScore;

        public List<long> PartyMembers;
        /// <summary>
        /// The values are long here, while the guild raid progress message uses int.
        /// </summary>
        public List<long> CurrentHPs;

        // 전투에 사용되는 영웅 목록.
        public List<long> HeroesInBattle;

        // 파티 ID.
        public long PartyID;
    }

    // 무한 대장정☆입장허가.
    public class InfiniteDungeonEnterPermitInfo
    {
        public long PartyID;
    }

    // 무한 대장정☆귀환.
    public class InfiniteDungeonReturnInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
        public int Round;
        public InfiniteRecord Record;
    }

    // 무한 대장정☆귀환허가.
    public class InfiniteDungeonReturnPermitInfo
    {
        public long PartyID;
        public InfiniteStatusInfo StatusInfo;
        public UTCDateTime ClearedTime;
    }
}
