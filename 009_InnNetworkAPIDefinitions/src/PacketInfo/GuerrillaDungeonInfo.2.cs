/*
 * Holds guerrilla dungeon messages as request and permit pairs. Entering a stage with a party and
 * a help item returns a party ID. Returning that party yields total gold and a clear count limit.
 * Other types add a stage with an open time, remove a stage by spec name, revive a party for gems,
 * and list open dungeons keyed by string with stack counts.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class GuerrillaDungeonEnterInfo
    {
        public string TargetStageSpec;
        public List<long> PartyMembers;
        public int HelpItemUniqueIndex;
    }

    public class GuerrillaDungeonEnterPermitInfo
    {
        public long PartyID;
    }

    public class GuerrillaDungeonReturnInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
    }

    public class GuerrillaDungeonReturnPermitInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
        public int TotalGold;
        public int ClearCountLimit;
    }

    public class GuerrillaDungeonAddInfo
    {
        public string TargetStageSpec;
        public UTCDateTime OpenTime;
    }

    public class GuerrillaDungeonOpenInfo
    {
        public string StageSpecName;
        public int StackCount;
    }

    public class GuerrillaDungeonListInfo
    {
        public Dictionary<string, GuerrillaDungeonOpenInfo> List;
    }

    public class GuerrillaDungeonRebirthInfo
    {
        public long PartyID;
        public int UseGem;
    }

    public class GuerrillaDungeonRemoveInfo
    {
        public string TargetStageSpec;
    }
}
