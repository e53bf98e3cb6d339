using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using System;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    /// <summary>
    /// One shape serves every retry type. The arena fields are meant for arena retries and the
    /// fields marked for infinite grand for that case; the rest stay at their defaults.
    /// </summary>
    public class RetryDungeonInfo
    {
        public long PartyID;                                    // 파티 ID.
        public long FormID;                                  // 파티 편성 ID.
        public RetryDungeonType Type;                           // 리트라이 타입.
        public string TargetStageSpec;                 // 도전할 스테이지.
        public List<long> PartyMembers;                        // 출전한 유저 리스트.
        public int HelpItemUniqueIndex;                 // 지원 아이템의 인덱스.
        public ArenaPlayerInfo ArenaBattlePlayer;             // 아레나 대결을 벌인 대상 유저의 파티.
        public PartyInfo MyPartyInfo;                  // 아레나 대결을 벌인 본인 유저의 파티 (무한이 끝나고 난다음 env 갱신 위함).
        public int MyArenaScore;                       // 본인 유저 아레나 점수.
        public long MyArenaRank;                          // 본인 유저 아레나 랭킹.
        /// <summary>
        /// These carry the same data as the infinite dungeon enter and progress messages. CurHPs is
        /// long, like InfiniteDungeonProgressInfo.CurrentHPs.
        /// </summary>
        public int InfiniteRound;                          // (무한의 grand의 경우) 현재 라운드.
        public List<long> SkipWaveMembers;                      // (무한의 grand의 경우) 스킵대상 인덱스.
        public int MaxWave;                             // (무한의 grand의 경우) 진행했던 progress 단계의 최종 스테이지.
        public List<long> CurHPs;                              // (무한의 grand의 경우) 남은 영웅.
        public int ReachedWaveCount;                    // (무한의 grand의 경우) progress통신 이후 진행된 wave count.
        public int EarnedScore;                         // (무한의 grand의 경우) 획득 점수.
        public List<long> HeroesInBattle;                      // (무한의 grand의 경우) 전투에 참여한 영웅 리스트.
    }
}
