/*
 * Carries slot machine play: a bet request with a medal count, per-line selection flags, a line
 * count and a no-charge option; a response with the medals used and still held and the slot specs
 * drawn; and the medal count held on entering.
 */
using Inn.Network.API.Definitions.Spec.Arcade;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class GameRoomBetRequestInfo
    {
        public int BetMedalCount;
        public bool[] SelectLine;
        public int BetLineCount;
        public bool NoCharge;
    }
    
    public class GameRoomBetResponseInfo
    {
        public long                     UseMedalCount;
        public ArcadeSlotSpec[]         RewardSpec;
        public long                     PossessionMedal;
        public ArcadeSlotSpec[]         SelectMarkSpec;
    }

    public class GameRoomSlotMachineEnterInfo
    {
        public long                     PossessionMedal;
    }
}
