// Stand-in for the game server's mercenary broker: the request list, its update, and trades checked against the requests' conditions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using Newtonsoft.Json.Linq;

namespace Servers.Game
{
	/// <summary>
	/// An update (free once the account's update time has passed) shows TradeCount special requests
	/// in an order drawn by Frequency weight, until the next UTC midnight; the request that takes any
	/// hero (Condition1 All) is always open. A traded hero must be of the request's grade or above and
	/// meet its class, sex and level conditions (other condition kinds are not checked here); it
	/// leaves the account, which gets the request's gems.
	/// </summary>
	static class MercenaryBrokerRoutes
	{
		const int TradeCount = 3;
		static readonly Random random = new Random();

		public static void Register(GameServer server)
		{
			List<MercenaryBrokerSpec> requests = GameServer.Embedded<List<MercenaryBrokerSpec>>("MercenaryBrokerSpec_Data.json");
			List<HeroSpec> heroSpecs = GameServer.Embedded<List<HeroSpec>>("HeroSpec_Data.json");

			server.Handlers["/mercenarybroker/update"] = (session, content) =>
			{
				var request = GameServer.Read<MercenaryBrokerUpdateInfo>(content);
				MercenaryBrokerInfo broker = session.Account.MercenaryBroker;
				if (request.UsedGem == 0 && UTCDateTime.Now < broker.NextUpdateTime)
					throw new GameServerException(ServerFailureType.MercenaryBroker_WrongGemForUpdate);
				session.Account.gem -= request.UsedGem;
				var pool = requests.Where(r => r.Condition1 != MercenaryConditionType.All && r.Frequency > 0).ToList();
				broker.TradeIds = new List<int>();
				while (broker.TradeIds.Count < TradeCount && pool.Count > 0)
				{
					int draw = random.Next(pool.Sum(r => r.Frequency));
					MercenaryBrokerSpec drawn = pool.First(r => (draw -= r.Frequency) < 0);
					broker.TradeIds.Add(drawn.UniqueID);
					pool.Remove(drawn);
				}
				broker.NextUpdateTime = new UTCDateTime(DateTime.UtcNow.Date.AddDays(1));
				return new MercenaryBrokerUpdatePermitInfo { UsedGem = request.UsedGem, Info = broker };
			};
			server.Handlers["/mercenarybroker/trade"] = (session, content) =>
			{
				var request = GameServer.Read<MercenaryTradeRequestInfo>(content);
				AccountInfo account = session.Account;
				MercenaryBrokerSpec trade = requests.FirstOrDefault(r => r.UniqueID == request.TradeId);
				bool alwaysOn = trade != null && trade.Condition1 == MercenaryConditionType.All;
				if (trade == null || !alwaysOn && !account.MercenaryBroker.TradeIds.Contains(trade.UniqueID))
					throw new GameServerException(ServerFailureType.MercenaryBroker_InvalidTradeId);
				if (!alwaysOn && UTCDateTime.Now >= account.MercenaryBroker.NextUpdateTime)
					throw new GameServerException(ServerFailureType.MercenaryBroker_NeedUpdateList);
				foreach (long heroId in request.HeroListToTrade)
				{
					HeroInfo hero;
					if (!account.HeroInventory.TryGetValue(heroId.ToString(), out hero))
						throw new GameServerException(ServerFailureType.MercenaryBroker_NotMatchedHero);
					Check(trade, hero, heroSpecs.First(h => h.UniqueName == hero.UniqueName));
				}
				foreach (long heroId in request.HeroListToTrade)
					account.HeroInventory.Remove(heroId.ToString());
				account.gem += trade.Gem;
				return new MercenaryTradeResultInfo { HonorPoint = trade.HonorPoint, Gem = trade.Gem };
			};
		}

		static void Check(MercenaryBrokerSpec trade, HeroInfo hero, HeroSpec heroSpec)
		{
			if (heroSpec.Grade < trade.Grade)
				throw new GameServerException(ServerFailureType.MercenaryBroker_WrongHeroGrade);
			foreach (var (condition, value) in new[] { (trade.Condition1, trade.ConditionValue1), (trade.Condition2, trade.ConditionValue2) })
			{
				string name = condition.ToString();
				if (name.StartsWith("Class") && name.Substring(5) != heroSpec.HeroClassType.ToString())
					throw new GameServerException(ServerFailureType.MercenaryBroker_WrongHeroClass);
				if (name.StartsWith("Sex") && name.Substring(3) != heroSpec.GenderType.ToString())
					throw new GameServerException(ServerFailureType.MercenaryBroker_WrongHeroSex);
				if (condition == MercenaryConditionType.HeroMinLevel && hero.CurrentLevel < value)
					throw new GameServerException(ServerFailureType.MercenaryBroker_WrongHeroMinLevel);
			}
		}

	}
}
