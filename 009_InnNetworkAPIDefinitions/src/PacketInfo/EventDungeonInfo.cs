/*
 * Request and reply shapes for an event dungeon run. An enter request names a stage, party members
 * and a carried item, and the permit reply returns a party ID. The return and rebirth messages
 * carry a party ID, and the return reply holds the hero and account experience, gold, items, clear
 * count and clear time.
 */
using System.Collections.Generic;
using gartaVel.Engine.Time;

namespace Inn.Network.API.Definitions.PacketInfo
{
    // 협둥공성전☆입장
    public class EventDungeonEnterInfo
    {
        public string TargetStageSpec;
        public List<long> PartyMembers;
        public int HelpItemUniqueIndex;           // 지참 아이템 인덱스.
    }

    // 협둥공성전☆입장허가.
    public class EventDungeonEnterPermitInfo
    {
        public long PartyID;
    }
    
    // 협둥공성전☆귀환.
    public class EventDungeonReturnInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
    }

    // 협둥공성전☆귀환허가.
    public class EventDungeonReturnPermitInfo
    {
        public long PartyID;
        public int TotalHeroExp;
        public int TotalAccountExp;
        public int TotalGold;
        /// <summary>
        /// Rewards use ItemInfo, the same item shape used by other reward replies.
        /// </summary>
        public List<ItemInfo> RewardItems;
        public int ClearCount;
        public UTCDateTime ClearedTime;
    }

    // 협둥공성전☆부활.
    public class EventDungeonRebirthInfo
    {
        public long PartyID;
        public int UseGem;
    }

    // 협둥공성전☆초기화.
    public class EventDungeonResetInfo
    {
        public int GemCount;
    }
}
