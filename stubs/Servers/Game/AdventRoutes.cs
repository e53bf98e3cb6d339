// Stand-in for the game server's advent dungeon and advent quest routes and the scenario dungeon's entering: entering a stage for stamina or tickets, starting and completing a quest.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using gartaVel.Engine.Serialize;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;
using Inn.Network.API.Definitions.Types;

namespace Servers.Game
{
	static class AdventRoutes
	{
		/// <summary>The advent ticket's base item (007's SharedConstants.AdventTicketBaseIndex).</summary>
		const int AdventTicketBaseIndex = 100001;

		public static void Register(GameServer server)
		{
			List<AdventDungeonStageSpec> stageSpecs;
			stageSpecs = GameServer.Embedded<List<AdventDungeonStageSpec>>("AdventSpec_DungeonStage.json");
			var scenarioStageSpecs = GameServer.Embedded<List<ScenarioDungeonStageSpec>>("StageSpec_Scenario.json");
			var questSpecs = GameServer.Embedded<List<AdventQuestSpec>>("AdventSpec_DungeonQuest.json");
			var baseQuestSpecs = GameServer.Embedded<List<AdventBaseQuestSpec>>("AdventSpec_QuestTypeBase.json");
			// Each entry makes a new party, numbered from 1; its heroes then belong to it.
			long partyCount = 0;
			long NewParty(AccountInfo account, List<long> heroIds)
			{
				long partyId = ++partyCount;
				foreach (long heroId in heroIds)
					account.HeroInventory[heroId.ToString()].OwnerPartyID = partyId;
				return partyId;
			}

			// A stage costs its tickets (taken from the ticket stacks) or its stamina; the party's heroes
			// then belong to the new party.
			server.Handlers["/adventdungeon/enter"] = (session, content) =>
			{
				var request = GameServer.Read<AdventDungeonEnterInfo>(content);
				AccountInfo account = session.Account;
				AdventDungeonStageSpec stage = stageSpecs.FirstOrDefault(s => s.UniqueName == request.TargetStageSpec)
					?? throw new GameServerException(ServerFailureType.AdventDungeon_NotOpenedDungeon);
				int usedAP = 0;
				if (request.IsUseTicket)
				{
					if (Held(account, AdventTicketBaseIndex) < stage.RequireActingticket)
						throw new GameServerException(ServerFailureType.NotEnoughTicket);
					Take(account, AdventTicketBaseIndex, stage.RequireActingticket);
				}
				else
				{
					if (account.stamina < stage.RequireActingpower)
						throw new GameServerException(ServerFailureType.NotEnoughStamina);
					usedAP = stage.RequireActingpower;
					account.stamina -= usedAP;
				}
				return new AdventDungeonEnterPermitInfo { PartyID = NewParty(account, request.PartyMembers), UsedAP = usedAP, AdventPoint = (int)account.adventpoint };
			};

			// An unlocked scenario stage costs its stamina; the party's heroes then belong to the new party.
			server.Handlers["/scenariodungeon/enter"] = (session, content) =>
			{
				var request = GameServer.Read<ScenarioDungeonEnterInfo>(content);
				AccountInfo account = session.Account;
				ScenarioDungeonStageSpec stage = scenarioStageSpecs.FirstOrDefault(s => s.UniqueName == request.TargetStageSpec && account.UnlockedScenarioDungeonStageNames?.Contains(s.UniqueName) == true)
					?? throw new GameServerException(ServerFailureType.ScenarioDungeon_NotOpenedDungeon);
				if (account.stamina < stage.RequireActingpower)
					throw new GameServerException(ServerFailureType.NotEnoughStamina);
				account.stamina -= stage.RequireActingpower;
				return new ScenarioDungeonEnterPermitInfo { PartyID = NewParty(account, request.PartyMembers), UsedAP = stage.RequireActingpower };
			};

			// One quest at a time, and a cleared quest is not started again.
			server.Handlers["/adventquest/start"] = (session, content) =>
			{
				var request = GameServer.Read<StartAdventQuestInfo>(content);
				AdventQuestInfo quests = session.Account.AdventQuestInfo ??= new AdventQuestInfo { ClearedQuests = new List<int>() };
				if (quests.CurrentQuest != null && quests.CurrentQuest.CurrentQuestIndex >= 1)
					throw new GameServerException(ServerFailureType.AlreadyStarted);
				if (quests.ClearedQuests.Contains(request.QuestID))
					throw new GameServerException(ServerFailureType.AlreadyCleared);
				quests.CurrentQuest = new CurrentAdventQuestInfo { CurrentQuestIndex = request.QuestID };
				return null;
			};

			// A quest takes its gathering materials, all or none, and is then cleared.
			server.Handlers["/adventquest/complete"] = (session, content) =>
			{
				var request = GameServer.Read<CompleteAdventQuestInfo>(content);
				AccountInfo account = session.Account;
				AdventQuestSpec quest = questSpecs.FirstOrDefault(q => q.QuestID == request.QuestID)
					?? throw new GameServerException(ServerFailureType.InvalidOperation);
				AdventBaseQuestSpec b = baseQuestSpecs.FirstOrDefault(s => s.UniqueID == quest.RequestTypeBase) ?? new AdventBaseQuestSpec();
				var materials = new[] { (b.ItemID_01, b.Num_01), (b.ItemID_02, b.Num_02), (b.ItemID_03, b.Num_03), (b.ItemID_04, b.Num_04), (b.ItemID_05, b.Num_05) };
				if (materials.Any(m => Held(account, m.Item1) < m.Item2))
					throw new GameServerException(ServerFailureType.NotEnoughMaterial);
				foreach (var (item, count) in materials)
					Take(account, item, count);
				AdventQuestInfo quests = account.AdventQuestInfo ??= new AdventQuestInfo { ClearedQuests = new List<int>() };
				quests.ClearedQuests.Add(request.QuestID);
				quests.CurrentQuest = null;
				return new CompleteAdventQuestResultInfo();
			};
		}

		static int Held(AccountInfo account, int baseItemIndex)
		{
			return account.MiscItemInventory.Values.Where(i => i.BaseItemIndex == baseItemIndex).Sum(i => i.StackCount);
		}

		/// <summary>Takes count of the base item from its stacks in turn.</summary>
		static void Take(AccountInfo account, int baseItemIndex, int count)
		{
			foreach (ItemInfo stack in account.MiscItemInventory.Values.Where(i => i.BaseItemIndex == baseItemIndex))
			{
				int taken = System.Math.Min(count, stack.StackCount);
				stack.StackCount -= taken;
				count -= taken;
			}
		}
	}
}
