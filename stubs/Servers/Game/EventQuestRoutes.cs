// Stand-in for the game server's event quests: each account's running quest, its count and its dialog flags.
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
	/// start runs the named quest under a new instance ID while the account's event quest event is
	/// open; updatecount counts one for the running instance; complete marks its quest cleared and
	/// makes the spec's next quest the current one; cancel, fail and complete end the instance. The
	/// dialog routes read, replace or clear the five flags.
	/// </summary>
	public static class EventQuestRoutes
	{
		public static void Register(GameServer server)
		{
			long lastInstanceID = 0;
			Dictionary<int, EventQuestSpec> specs;
			specs = GameServer.Embedded<List<EventQuestSpec>>("PubRequestSpec_Event.json").ToDictionary(spec => spec.Id);

			server.Handlers["/eventquest/start"] = (session, content) =>
			{
				AccountInfo account = GameServer.AccountOf(session);
				if (!EventOpen(account))
					throw new GameServerException(ServerFailureType.EventQuestNotOpened);
				EventQuestInfo quest = account.EventQuestInfo;
				quest.CurrentQuestIndex = GameServer.Read<StartEventQuestInfo>(content).QuestIndex;
				quest.CurrentInstanceID = ++lastInstanceID;
				quest.CurrentProgress = 0;
				return new StartEventQuestResultInfo { InstanceID = quest.CurrentInstanceID };
			};
			server.Handlers["/eventquest/updatecount"] = (session, content) =>
			{
				Running(session, content.ToObject<long>()).CurrentProgress++;
				return null;
			};
			server.Handlers["/eventquest/complete"] = (session, content) =>
			{
				EventQuestInfo quest = Running(session, GameServer.Read<ClearEventQuestInfo>(content).InstanceID);
				quest.ClearedQuests.Add(quest.CurrentQuestIndex);
				quest.CurrentQuestIndex = specs[quest.CurrentQuestIndex].NextQuestId;
				End(quest);
				return new ClearEventQuestResultInfo();
			};
			server.Handlers["/eventquest/cancel"] = (session, content) =>
			{
				End(Running(session, GameServer.Read<ClearEventQuestInfo>(content).InstanceID));
				return new ClearEventQuestResultInfo();
			};
			server.Handlers["/eventquest/fail"] = (session, content) =>
			{
				End(Running(session, GameServer.Read<ClearEventQuestInfo>(content).InstanceID));
				return null;
			};
			server.Handlers["/eventquest/getdialogstatus"] = (session, content) =>
				new EventQuestDialogStatusInfo { DialogStatus = GameServer.AccountOf(session).EventQuestInfo.DialogShown };
			server.Handlers["/eventquest/updatedialogstatus"] = (session, content) =>
			{
				EventQuestInfo quest = GameServer.AccountOf(session).EventQuestInfo;
				quest.DialogShown = GameServer.Read<EventQuestDialogStatusInfo>(content).DialogStatus;
				return new EventQuestDialogStatusInfo { DialogStatus = quest.DialogShown };
			};
			server.Handlers["/eventquest/cleardialogstatus"] = (session, content) =>
			{
				EventQuestInfo quest = GameServer.AccountOf(session).EventQuestInfo;
				quest.DialogShown = new bool[5];
				return new EventQuestDialogStatusInfo { DialogStatus = quest.DialogShown };
			};
		}

		static bool EventOpen(AccountInfo account)
		{
			EventTimeInfo window = account.EventInfo?.TargetEventInfo(LimitedEventType.EventQuest);
			return window != null && window.IsEventActivated(UTCDateTime.Now);
		}

		/// <summary>The account's quest, when the instance is the one running.</summary>
		static EventQuestInfo Running(GameSession session, long instanceID)
		{
			EventQuestInfo quest = GameServer.AccountOf(session).EventQuestInfo;
			if (instanceID == 0 || quest.CurrentInstanceID != instanceID)
				throw new GameServerException(ServerFailureType.EventQuestNotStarted);
			return quest;
		}

		static void End(EventQuestInfo quest)
		{
			quest.CurrentInstanceID = 0;
			quest.CurrentProgress = 0;
		}

	}
}
