/*
 * Holds scenario dungeon messages as request and permit pairs. Entering a stage with a party, a
 * help item, and tutorial and auto-retry flags returns a party ID and the AP used. Returning that
 * party yields hero and account experience, gold, items and a guerrilla dungeon string. Other
 * types revive a party for gems and use tickets on a stage; the ticket permit gives experience,
 * gold, item rewards as a list of item lists, and a guerrilla dungeon string with a count.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class ScenarioDungeonEnterInfo
    {
        public string TargetStageSpec;
        public List<long> PartyMembers;
        public bool IsInTutorial;
        public int HelpItemUniqueIndex;
        public bool AutoRetryEnabled;
    }

    public class ScenarioDungeonEnterPermitInfo
    {
        public long PartyID;
        public int UsedAP;
    }

    public class ScenarioDungeonReturnInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
    }

    public class ScenarioDungeonReturnPermitInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
        public int TotalHeroExp;
        public int TotalAccountExp;
        public int TotalGold;
        public List<ItemInfo> RewardItems;
        public string GuerrillaDungeonFound;
    }

    public class ScenarioDungeonRebirthInfo
    {
        public long PartyID;
        public int UseGem;
    }

    public class ScenarioDungeonUseTicketInfo
    {
        public string TargetStageSpec;
        public int TicketCount;
    }

    public class ScenarioDungeonUseTicketPermitInfo
    {
        public int TicketCount;
        public int AccountExp;
        public int GoldReward;
        public List<List<ItemInfo>> ItemRewards;
        public string GuerrillaDungeonFound;
        public int GuerrillaDungeonFoundCount;
    }

}
