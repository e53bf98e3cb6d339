using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 길드 레이드☆입장
    public class GuildRaidDungeonEnterInfo
    {
        public string TargetStageSpec;
        /// <summary>
        /// Null unless the sender fills it, like every list in these messages.
        /// </summary>
        public List<long> PartyMembers;
        public int HelpItemUniqueIndex;           // 지참 아이템 인덱스.
    }

    // 길드 레이드 챕터 입장 정보
    public class GuildRaidDungeonProgressInfo
    {
        public List<long> PartyMembers;
        /// <summary>
        /// The values are int here, while the infinite dungeon's progress message uses long for
        /// CurrentHPs.
        /// </summary>
        public List<int> CurrentHPs;

        // 전투에 사용되는 영웅 목록.
        public List<long> HeroesInBattle;

        // 파티 ID.
        public long PartyID;
    }

    // 길드 레이드☆입장허가.
    public class GuildRaidDungeonEnterPermitInfo
    {
        public long PartyID;
    }

    // 길드 레이드☆귀환.
    public class GuildRaidDungeonReturnInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
        public int DamagedHPAmount;
    }

    // 길드 레이드☆귀환허가.
    public class GuildRaidDungeonReturnPermitInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
        public int TotalGold;
        public List<ItemInfo> RewardItems;

        /// <summary>
        /// EarnedScore is a double here, while the infinite dungeon's EarnedScore is an int.
        /// </summary>
        public double EarnedScore;
    }
}
