// Stand-in for the game server's game room guests: which hero plays on which game machine until when, the play counts, the medals and the daily reset.
using System;
using System.IO;
using System.Linq;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Arcade;
using Inn.Network.API.Definitions.Types;
using Newtonsoft.Json.Linq;

namespace Servers.Game
{
	/// <summary>
	/// The guest tables are the client's own (ArcadeSpec_Guest: running time and medals per
	/// machine; ArcadeSpec_GuestCondition: the recommended guests drawn at each reset, by their
	/// position) and HeroSpec_Data, by which a hero meets one.
	/// </summary>
	static class GameRoomRoutes
	{
		static readonly ArcadeGuestSpec[] guests = GameServer.Embedded<ArcadeGuestSpec[]>("ArcadeSpec_Guest.json");
		static readonly ArcadeGuestConditionSpec[] conditions = GameServer.Embedded<ArcadeGuestConditionSpec[]>("ArcadeSpec_GuestCondition.json");
		static readonly HeroSpec[] heroes = GameServer.Embedded<HeroSpec[]>("HeroSpec_Data.json");

		public static void Register(GameServer server)
		{
			server.Handlers["/gameroom/usegamemachine"] = (session, content) =>
			{
				var request = GameServer.Read<GameMachineRequestInfo>(content);
				AccountInfo account = session.Account;
				int index = request.GameMachineIndex;
				int gameRoomLevel = account.LevelInventory.Values.First(l => l.SpecName == "GameRoom_01").Level;
				if (index < 0 || index >= Math.Min(gameRoomLevel, guests.Length))
					throw new GameServerException(ServerFailureType.GameRoom_InvalidGameMachine);
				if (account.GameMachineInfo.ContainsKey(index))
					throw new GameServerException(ServerFailureType.GameRoom_Guest_BusyGameMachine);
				if (!account.HeroInventory.Values.Any(h => h.InstanceID == request.UsingHeroId))
					throw new GameServerException(ServerFailureType.NoHero);
				if (account.GameMachineInfo.Values.Any(u => u.UsingHeroId == request.UsingHeroId))
					throw new GameServerException(ServerFailureType.BusyHero);

				UTCDateTime now = UTCDateTime.Now;
				var info = new UsingGameMachineInfo { GameMachineIndex = index, UsingHeroId = request.UsingHeroId, StartTime = now, FinishTime = now.AddSeconds(guests[index].RunningTime) };
				ArcadeGuestConditionSpec condition = conditions[account.GameMachineRecommendConditionIndexList[index]];
				HeroSpec hero = heroes.First(h => h.UniqueName == account.HeroInventory.Values.First(i => i.InstanceID == request.UsingHeroId).UniqueName);
				info.GameMachineRecommendConditionCheck = condition.ConditionType switch
				{
					ConditionType.Personality => hero.Personality == condition.Personality,
					ConditionType.Grade => hero.Grade == condition.HeroGrade,
					ConditionType.Class => hero.HeroClassType == condition.ClassType,
					ConditionType.Gender => hero.GenderType == condition.GenderType,
					_ => false
				};
				account.GameMachineInfo[index] = info;
				account.GameMachinePlayCnt[index]++;
				account.GameMachineUseTime = now;
				account.GameMachineRecommendConditionCheck[index] = info.GameMachineRecommendConditionCheck;
				account.GameMachineRecentUseHeroId[index] = request.UsingHeroId;
				return info;
			};
			server.Handlers["/gameroom/cancelusing"] = (session, content) =>
			{
				if (!session.Account.GameMachineInfo.Remove(GameServer.Read<CancelUsingGameMachineRequestInfo>(content).GameMachineIndex))
					throw new GameServerException(ServerFailureType.GameRoom_Guest_NotUsingGameMachine);
				return null;
			};
			server.Handlers["/gameroom/completeusing"] = (session, content) =>
			{
				var request = GameServer.Read<CompleteUsingGameMachineRequestInfo>(content);
				AccountInfo account = session.Account;
				int index = request.GameMachineIndex;
				UsingGameMachineInfo info;
				if (!account.GameMachineInfo.TryGetValue(index, out info))
					throw new GameServerException(ServerFailureType.GameRoom_Guest_NotUsingGameMachine);
				if (UTCDateTime.Now < info.FinishTime && request.GemCost <= 0)
					throw new GameServerException(ServerFailureType.TooLowGemCostToImmediatelyComplete);
				if (account.gem < request.GemCost)
					throw new GameServerException(ServerFailureType.NotEnoughGem);

				account.gem -= request.GemCost;
				account.gameroommedal += request.RewardMedal + (info.GameMachineRecommendConditionCheck ? guests[index].BonusMedal : 0);
				account.GameMachineRecommendConditionCheck[index] = false;
				account.GameMachineInfo.Remove(index);
				return null;
			};
			server.Handlers["/gameroom/gamemachineplaycntandrecommendconditioninitialization"] = (session, content) =>
			{
				AccountInfo account = session.Account;
				if (UTCDateTime.Now < account.GameRoomGuestInitTime)
					throw new GameServerException(ServerFailureType.GameRoom_Guest_NotInitTime);

				account.GameMachinePlayCnt = account.GameMachinePlayCnt.Select(count => 0).ToList();
				account.GameMachineRecommendConditionIndexList = account.GameMachineRecommendConditionIndexList.Select(index => DrawCondition()).ToList();
				account.GameRoomGuestInitTime = UTCDateTime.Now.Date.AddDays(1);
				return new GameMachineInitTimeResponseInfo { InitTime = account.GameRoomGuestInitTime, ArcadeGuestConditionSpecIndexList = account.GameMachineRecommendConditionIndexList };
			};
		}

		/// <summary>A condition's index, drawn by the conditions' frequencies.</summary>
		static int DrawCondition()
		{
			int roll = Random.Shared.Next(conditions.Sum(c => c.Frequency));
			int index = 0;
			while (roll >= conditions[index].Frequency)
				roll -= conditions[index++].Frequency;
			return index;
		}

	}
}
