/*
 * Returns stamina, the next update time, and the cost type and amount paid, as auto-properties.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class UpdateStaminaResultInfo
    {
        public int Stamina { get; set; }

        public UTCDateTime NextUpdateTime { get; set; }

        public CostType PurchasedCostType { get; set; }

        public int PurchasedAmount { get; set; }
    }
}
