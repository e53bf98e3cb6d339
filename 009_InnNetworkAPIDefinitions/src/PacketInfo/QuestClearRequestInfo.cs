/*
 * Asks to clear the quest with the given integer ID.
 */
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class QuestClearRequestInfo
    {
        public int QuestId;
    }
}
