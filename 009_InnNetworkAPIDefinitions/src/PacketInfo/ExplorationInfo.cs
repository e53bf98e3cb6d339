/*
 * Carries exploration messages. A start request gives the region, party member IDs and a help
 * item. Finish and cancel requests take a long ID, and finish adds a gem cost. The running
 * exploration record holds its time window and the gold used, and the result returns points,
 * reward items and gems.
 */
using gartaVel.Engine.Time;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class ExplorationInfo
    {
        public long InstanceID;
        public int ExplorationIndex;
        public List<long> PartyMembers;
        public UTCDateTime StartedTime;
        public UTCDateTime EndTime;
        public int HelpItemIndex;
        public int UsedGold;
    }

    public class StartExplorationRequestInfo
    {
        public int ExplorationId;
        public List<long> PartyMembers;
        public int HelpItemIndex;
    }

    public class FinishExplorationRequestInfo
    {
        public long ExplorationId;
        public int GemCost;
    }

    public class CancelExplorationRequestInfo
    {
        public long ExplorationId;
    }

    public class ExplorationResultInfo
    {
        public int EarnedExplorationPoint;
        public List<ItemInfo> RewardItems;
        public int RewardGem;
    }

}
