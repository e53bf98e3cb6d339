// Stand-in for the game server's daily-receipt products: a bought product's gems of the day, once a UTC day.
using System;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;
using Server.Definitions.PacketInfo;

namespace Servers.Game
{
	/// <summary>
	/// takedailyreceiptproduct gives the account the day's gems of a service it holds and moves the
	/// service's next receive time to the next UTC midnight; a take before that time is
	/// DailyReceiptProduct_NotYet, one of a service it lacks or that has ended is
	/// DailyReceiptProduct_InvalidService.
	/// </summary>
	public static class DailyReceiptRoutes
	{
		public const int GemsOfTheDay = 30;

		public static void Register(GameServer server)
		{
			server.Handlers["/account/takedailyreceiptproduct"] = (session, content) =>
			{
				AccountInfo account = GameServer.AccountOf(session);
				int productIndex = GameServer.Read<TakeDailyReceiptProductRequestInfo>(content).ProductIndex;
				UTCDateTime now = UTCDateTime.Now;
				DailyReceiptProductServiceInfo service;
				if (!account.DailyReceiptProductServices.TryGetValue(productIndex, out service) || service.ServiceEndTime <= now)
					throw new GameServerException(ServerFailureType.DailyReceiptProduct_InvalidService);
				if (now < service.NextReceiveTime)
					throw new GameServerException(ServerFailureType.DailyReceiptProduct_NotYet);
				account.gem += GemsOfTheDay;
				service.NextReceiveTime = new UTCDateTime(DateTime.UtcNow.Date.AddDays(1));
				return service;
			};
		}
	}
}
