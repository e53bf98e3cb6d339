/*
 * Pairs an owner room level with a floor reinforce level limit.
 */
namespace Inn.Network.API.Definitions.Spec
{
    public class InnOwnerRoomSpec
    {
        public int InnOwnerRoomLevel;
        public int FloorReinforceLevelLimit;
    }
}
