/*
 * Requests a trade by ID with the heroes to hand over, optionally as a tutorial with a named hero;
 * the result returns honor points and gems.
 */
using System.Collections.Generic;
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class MercenaryTradeRequestInfo
    {
        public int TradeId;
        public bool IsTutorial;
        public string TutoHeroName;
        public List<long> HeroListToTrade;
    }

    public class MercenaryTradeResultInfo
    {
        public int HonorPoint;
        public int Gem;
    }
}
