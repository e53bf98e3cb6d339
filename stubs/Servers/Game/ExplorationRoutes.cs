// Stand-in for the game server's exploration routes: parties sent out from the account's heroes, rewards drawn from the area's drop set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using gartaVel.Engine.Gacha;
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
	/// Start checks the area, the party (1 to 5 free heroes of the account), its exploration power
	/// (the area's point, or 9 before the exploration tutorial is cleared; a full party may be short),
	/// the gold and the help item, then keeps the exploration in PartiesInExploration. Finish (from
	/// the end time on) draws one drop per party member, pays items, gems and mastery and frees the
	/// party; cancel frees it.
	/// </summary>
	static class ExplorationRoutes
	{
		const int MaxPartyMemberCount = 5;
		const int TutorialExplorationPoint = 9;

		static readonly Dictionary<int, ExplorationSpec> specs = GameServer.Embedded<List<ExplorationSpec>>("ExplorationSpec_Data.json").ToDictionary(spec => spec.UniqueIndex);
		static readonly Dictionary<int, ItemDropSetSpec> dropSets = GameServer.Embedded<List<ItemDropSetSpec>>("DropSetSpec_Data.json").ToDictionary(spec => spec.id);
		static readonly Random random = new Random();
		static long lastInstanceId;

		public static void Register(GameServer server)
		{
			server.Handlers["/exploration/start"] = (session, content) => Start(GameServer.AccountOf(session), GameServer.Read<StartExplorationRequestInfo>(content));
			server.Handlers["/exploration/finish"] = (session, content) => Finish(GameServer.AccountOf(session), GameServer.Read<FinishExplorationRequestInfo>(content));
			server.Handlers["/exploration/cancel"] = (session, content) =>
			{
				AccountInfo account = GameServer.AccountOf(session);
				ExplorationInfo exploration = Running(account, GameServer.Read<CancelExplorationRequestInfo>(content).ExplorationId);
				Free(account, exploration);
				return null;
			};
		}

		static ExplorationInfo Start(AccountInfo account, StartExplorationRequestInfo request)
		{
			ExplorationSpec spec;
			if (!specs.TryGetValue(request.ExplorationId, out spec))
				throw new GameServerException(ServerFailureType.InvalidOperation);
			if (account.UnlockedExplorationRegions == null || !account.UnlockedExplorationRegions.Contains(spec.UniqueIndex % 100))
				throw new GameServerException(ServerFailureType.LockedExploration);
			List<long> party = request.PartyMembers ?? new List<long>();
			if (party.Count == 0 || party.Count > MaxPartyMemberCount || party.Distinct().Count() != party.Count)
				throw new GameServerException(ServerFailureType.InvalidExplorationPartyMemberCount);
			List<HeroInfo> heroes = party.Select(id => account.HeroInventory.Values.FirstOrDefault(hero => hero.InstanceID == id)
				?? throw new GameServerException(ServerFailureType.InvalidHero)).ToList();
			if (heroes.Any(hero => hero.OwnerPartyID != 0))
				throw new GameServerException(ServerFailureType.BusyHero);

			int required = account.IsExplorationTutoCleared ? spec.ExplorationPoint : TutorialExplorationPoint;
			int power = heroes.Sum(hero => hero.ExplorationPoint);
			if (power < required && party.Count < MaxPartyMemberCount)
				throw new GameServerException(ServerFailureType.NotEnoughValue);
			int gold = account.IsExplorationTutoCleared ? spec.GoldCost : 0;
			if (account.gold < gold)
				throw new GameServerException(ServerFailureType.NotEnoughGold);
			ItemInfo helpItem = null;
			if (request.HelpItemIndex != 0)
			{
				helpItem = account.MiscItemInventory?.Values.FirstOrDefault(item => item.BaseItemIndex == request.HelpItemIndex && item.StackCount > 0)
					?? throw new GameServerException(ServerFailureType.NotEnoughItemCount);
				helpItem.StackCount--;
			}

			// A full party short of the point takes longer in the ratio required / power.
			long seconds = spec.RunningTimeMin * 60L;
			if (power < required && power > 0)
				seconds = seconds * required / power;
			account.gold -= gold;
			UTCDateTime now = UTCDateTime.Now;
			var exploration = new ExplorationInfo
			{
				InstanceID = ++lastInstanceId, ExplorationIndex = spec.UniqueIndex, PartyMembers = party,
				StartedTime = now, EndTime = now.AddSeconds(seconds), HelpItemIndex = request.HelpItemIndex, UsedGold = gold,
			};
			foreach (HeroInfo hero in heroes)
				hero.OwnerPartyID = exploration.InstanceID;
			(account.PartiesInExploration ??= new List<ExplorationInfo>()).Add(exploration);
			return exploration;
		}

		static ExplorationResultInfo Finish(AccountInfo account, FinishExplorationRequestInfo request)
		{
			ExplorationInfo exploration = Running(account, request.ExplorationId);
			if (UTCDateTime.Now.CompareTo(exploration.EndTime) < 0)
				throw new GameServerException(ServerFailureType.InvalidOperation);
			ExplorationSpec spec = specs[exploration.ExplorationIndex];

			var result = new ExplorationResultInfo { EarnedExplorationPoint = spec.RewardExplorationPoint, RewardItems = new List<ItemInfo>() };
			IGachaTable<ItemDropSetSpec.DropInfo> dropSet = DropSet(dropSets[spec.DropSetID]);
			for (int i = 0; i < exploration.PartyMembers.Count; ++i)
			{
				ItemDropSetSpec.DropInfo drop = dropSet.SelectRandomItem();
				if (drop.itemId != 0)
					result.RewardItems.Add(new ItemInfo { BaseItemIndex = drop.itemId, StackCount = drop.count });
			}
			if (random.NextDouble() < spec.RadomGemRewardRate)
				result.RewardGem = random.Next(spec.GemRewardMin, spec.GemRewardMax + 1);

			account.MiscItemInventory ??= new Dictionary<string, ItemInfo>();
			foreach (ItemInfo reward in result.RewardItems)
			{
				ItemInfo held = account.MiscItemInventory.Values.FirstOrDefault(item => item.BaseItemIndex == reward.BaseItemIndex);
				if (held != null)
					held.StackCount += reward.StackCount;
				else
				{
					long id = account.MiscItemInventory.Values.Select(item => item.Id).DefaultIfEmpty(0).Max() + 1;
					account.MiscItemInventory[id.ToString()] = new ItemInfo { Id = id, BaseItemIndex = reward.BaseItemIndex, StackCount = reward.StackCount, AcquiredTime = UTCDateTime.Now };
				}
			}
			account.gem += result.RewardGem;
			foreach (HeroInfo hero in account.HeroInventory.Values.Where(hero => exploration.PartyMembers.Contains(hero.InstanceID)))
				hero.ExplorationPoint += spec.RewardExplorationPoint;
			Free(account, exploration);
			return result;
		}

		/// <summary>The drop set's five slots and its no-drop weight (item 0) as a gacha table.</summary>
		static IGachaTable<ItemDropSetSpec.DropInfo> DropSet(ItemDropSetSpec spec)
		{
			if (spec.dropSet == null)
			{
				var table = new GachaTable<ItemDropSetSpec.DropInfo>(random);
				int[,] slots = { { spec.Item1, spec.Item1Count, spec.Frequency1 }, { spec.Item2, spec.Item2Count, spec.Frequency2 },
					{ spec.Item3, spec.Item3Count, spec.Frequency3 }, { spec.Item4, spec.Item4Count, spec.Frequency4 }, { spec.Item5, spec.Item5Count, spec.Frequency5 } };
				for (int i = 0; i < 5; ++i)
					if (slots[i, 0] != 0)
						table.AddItem(new ItemDropSetSpec.DropInfo { itemId = slots[i, 0], count = slots[i, 1] }, slots[i, 2]);
				table.AddItem(new ItemDropSetSpec.DropInfo(), spec.NoDropFrequency);
				spec.dropSet = table;
			}
			return spec.dropSet;
		}

		static void Free(AccountInfo account, ExplorationInfo exploration)
		{
			foreach (HeroInfo hero in account.HeroInventory.Values.Where(hero => hero.OwnerPartyID == exploration.InstanceID))
				hero.OwnerPartyID = 0;
			account.PartiesInExploration.Remove(exploration);
		}

		static ExplorationInfo Running(AccountInfo account, long instanceId)
		{
			return account.PartiesInExploration?.FirstOrDefault(exploration => exploration.InstanceID == instanceId)
				?? throw new GameServerException(ServerFailureType.NoExplorationInfo);
		}

	}
}
