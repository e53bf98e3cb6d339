
/*
 * Shapes a guild donation: the request carries gold and gem amounts, and the response carries
 * guild gem and token counts.
 */
namespace Inn.Network.API.Definitions
{
	namespace PacketInfo
	{
		namespace Guild
		{
			public class GuildDonateRequestInfo
			{
				public int GoldCount;
				public int GemCount;
			}

			public class GuildDonateResponseInfo
			{
				public int GuildGemCount;
				public int TokenCount;
			}
		}
	}
}
