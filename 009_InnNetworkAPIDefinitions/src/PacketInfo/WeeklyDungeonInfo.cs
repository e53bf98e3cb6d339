/*
 * Holds weekly dungeon messages as request and permit pairs. Entering a stage with a party and a
 * help item returns a party ID. Returning that party yields hero and account experience, gold,
 * items, a clear count and the clear time. Other types revive a party for gems and carry a gem
 * count for a reset.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class WeeklyDungeonEnterInfo
    {
        public string TargetStageSpec;
        public List<long> PartyMembers;
        public int HelpItemUniqueIndex;
    }

    public class WeeklyDungeonEnterPermitInfo
    {
        public long PartyID;
    }

    public class WeeklyDungeonReturnInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
    }

    public class WeeklyDungeonReturnPermitInfo
    {
        public long PartyID;
        public int TotalHeroExp;
        public int TotalAccountExp;
        public int TotalGold;
        public List<ItemInfo> RewardItems;
        public int ClearCount;
        public UTCDateTime ClearedTime;
    }

    public class WeeklyDungeonRebirthInfo
    {
        public long PartyID;
        public int UseGem;
    }

    public class WeeklyDungeonResetInfo
    {
        public int GemCount;
    }
}
