/*
 * Requests synthesis of one target item from an array of material item IDs.
 */
namespace Inn.Network.API.Definitions.PacketInfo
{
    public class ItemSynthesisRequestInfo
    {
        public long TargetID { get; set; }
        public long[] MaterialItemIDList { get; set; }
    }
}
