/*
 * Describes equipment modification work at a workbench. A begin request names the item, either
 * equipped in a hero's slot or by item instance ID, along with the option flags to keep fixed and
 * the workers. Boost, cancel and complete requests refer to the work by ID, and completion carries
 * gems. ModifyWorkInfo is the running job: it repeats the begin fields and adds gold used, rarity,
 * honor flag, time window, and both an actual and a spec duration in seconds. The complete permit
 * returns the modified item, the previous fixed-option flags and the blacksmith point gain.
 * Reclassification is a separate request naming an item and a catalyst spec.
 */
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class ModifyWorkInfo
    {
        public long             InstanceID;
        public int              UsedGold;
        public bool             IsEquipped;
        public long             OwnerHeroId;
        public int              EquippedSlotIndex;
        public long             ItemInstanceID;

        public bool[]           OptionFixedStatus;
        public List<long>       WorkersID;
        public Rarity           Rarity;
        public bool             IsHonor;
        public int              WorkDurationInSecond;
        public UTCDateTime      StartTime;
        public UTCDateTime      FinishTime;
        public int              WorkDurationInSecondInSpec;
        public int              WorkbenchIndex;
    }

    public class ModifyWorkBeginRequestInfo
    {
        public bool             IsEquipped;
        public long             OwnerHeroId;
        public int              EquippedSlotIndex;
        public long             ItemInstanceID;

        public bool[]           OptionFixedStatus;
        public int              WorkbenchIndex;
        public List<long>       WorkersID;
    }

    public class ModifyWorkBoostRequestInfo
    {
        public long             WorkID;
    }

    public class ModifyWorkCancelRequestInfo
    {
        public long             WorkID;
    }

    public class ModifyWorkCompleteRequestInfo
    {
        public long             WorkID;
        public int              UseGem;
    }

    public class ModifyWorkCompletePermitInfo
    {
        public ItemInfo         Modified;
        public bool[]           OldOptionFixedInfo;
        public int              BlacksmithPointIncrement;
        public int              UsedGem;
    }

    public class ReclassifyRequestInfo
    {
        public long             ItemInstanceID;
        public int              CatalystSpecIndex;
    }
}
