// Stand-in for the guild floor and guild attendance windows (not in the first commit): their list rows and badges filled from the player's guild and the guild tables.
using System.Collections.Generic;
using Assets._10.Shared.Scripts.Spec.JsonSpecLoader;
using Inn.Base.Common.Constant;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;

namespace Player.Screens
{
	static class GuildStandIn
	{
		/// <summary>call GuildStandIn.ShowFloorLevels FLOOR: reads the guild from the server, then one row per level of that floor.</summary>
		static void ShowFloorLevels(GuildFloorType floorType)
		{
			GameInstance.Instance.Network.Guild.GetGuildInfo(delegate (GuildInfo guildInfo)
			{
				GameInstance.Instance.PlayerData.GuildDataManager.Info = guildInfo;
				List<GuildReinforceSpec> specs = JsonSpecLoader.Load<List<GuildReinforceSpec>>(SharedConstants.SpecName_GuildReinforceSpec).FindAll(s => s.GuildFloorType == floorType);
				for (int i = 0; i < specs.Count; ++i)
				{
					CommonProcedure.CreateInstance<BaseListItem>("UI2/Window/Guild/GuildFloorLevelAndDescriptionListItem").OnSetItemData(i, specs[i]);
				}
			});
		}

		/// <summary>call GuildStandIn.ShowAttendRewards: reads the guild from the server, then its level's tiers as a list row and as badges, lit where this week's check-ins reach them.</summary>
		static void ShowAttendRewards()
		{
			GameInstance.Instance.Network.Guild.GetGuildInfo(delegate (GuildInfo guildInfo)
			{
				GameInstance.Instance.PlayerData.GuildDataManager.Info = guildInfo;
				List<GuildAttendSpec> specs = JsonSpecLoader.Load<List<GuildAttendSpec>>(SharedConstants.SpecName_GuildAttendSpec).FindAll(s => s.GuildLevel == guildInfo.Level);
				CommonProcedure.CreateInstance<UiGuildAttendCheckRewardListItem>("UI2/Window/Guild/GuildAttendCheckRewardListItem")
					.OnSetItemData(0, new UiGuildAttendCheckRewardListItem.Data { SpecGuildLevel = guildInfo.Level, SpecList = specs });
				foreach (GuildAttendSpec spec in specs)
				{
					CommonProcedure.CreateInstance<UiGuildAttendReward>("UI2/Window/Guild/GuildAttendReward").Init(spec, guildInfo.AttendCheckedUserCount >= spec.AttendCheckedMembers);
				}
			});
		}
	}
}
