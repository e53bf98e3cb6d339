/*
 * Request payload naming the product index to take the daily receipt for; it defaults to zero.
 */
namespace Server.Definitions.PacketInfo
{
    public class TakeDailyReceiptProductRequestInfo
    {
        public int ProductIndex = 0;
    }
}
