// Stand-in for the game server's advent dungeon and advent quest routes: entering a stage for stamina or tickets, starting a quest.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using gartaVel.Engine.Serialize;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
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
			// The stage each party entered, by party id.
			var enteredStages = new Dictionary<long, string>();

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
					List<ItemInfo> tickets = account.MiscItemInventory.Values.Where(i => i.BaseItemIndex == AdventTicketBaseIndex).ToList();
					if (tickets.Sum(i => i.StackCount) < stage.RequireActingticket)
						throw new GameServerException(ServerFailureType.NotEnoughTicket);
					int left = stage.RequireActingticket;
					foreach (ItemInfo ticket in tickets)
					{
						int taken = System.Math.Min(left, ticket.StackCount);
						ticket.StackCount -= taken;
						left -= taken;
					}
				}
				else
				{
					if (account.stamina < stage.RequireActingpower)
						throw new GameServerException(ServerFailureType.NotEnoughStamina);
					usedAP = stage.RequireActingpower;
					account.stamina -= usedAP;
				}
				long partyId = enteredStages.Count + 1;
				enteredStages[partyId] = stage.UniqueName;
				foreach (long heroId in request.PartyMembers)
					account.HeroInventory[heroId.ToString()].OwnerPartyID = partyId;
				return new AdventDungeonEnterPermitInfo { PartyID = partyId, UsedAP = usedAP, AdventPoint = (int)account.adventpoint };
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
		}
	}
}
