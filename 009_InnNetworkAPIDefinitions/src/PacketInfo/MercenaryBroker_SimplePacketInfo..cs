/*
 * Holds the mercenary broker's trade IDs and next refresh time. An update request spends gems, and
 * its permit returns the gems used and the new broker state.
 */
using gartaVel.Engine.Time;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class MercenaryBrokerInfo
    {
        public List<int> TradeIds;
        public UTCDateTime NextUpdateTime;
    }

    public class MercenaryBrokerUpdateInfo
    {
        public int UsedGem;
    }

    public class MercenaryBrokerUpdatePermitInfo
    {
        public int UsedGem;
        public MercenaryBrokerInfo Info;
    }
}
