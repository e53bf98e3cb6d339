/*
 * Reports issued rewards as auto-properties: a misc item index with a count, or a money type with
 * a count.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
    public class IssueMiscItemResult
    {
        public int BaseItemIndex { get; set; }
        public int Count { get; set; }
    }

    public class IssueMoneyResult
    {
        public MoneyTypes MoneyType { get; set; }
        public int Count { get; set; }
    }
}
