/*
 * Declares the data the guild raid exchanges: a season reward standing, the boss state, the
 * exploration state with its participants, and guild and player rankings. The types nest inside
 * one another. Boss and exploration info both hold lists of ranker profiles, and exploration info
 * also holds a list of short explorer entries plus one detailed entry in MyExploreInfo. They have
 * only public fields or auto-properties and no logic, so any derived value, such as a score at a
 * later moment, comes from code that reads them.
 */
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions
{
	namespace PacketInfo
	{
		namespace Guild
		{

			namespace Raid
			{
				#region 결과
				public class GuildRaidSeasonRewardInfo
				{
					public string SeasonID;
					public long Rank;
					public long Total;
					/// <summary>
					/// Rank and Total are long, while the guild point reward is int.
					/// </summary>
					public int GuildPointReward;
				}

				public class GuildRaidBossInfo
				{
					public int TargetStageIndex;
					public long DamagedHPAmount;
					public List<GuildRaidRankerShortProfile> RankersInfo;
					public bool IsMaintenanceTime;
					/// <summary>
					/// This end time uses the gartaVel engine's UTCDateTime type, as the other
					/// timestamps here do, not System.DateTime.
					/// </summary>
					public gartaVel.Engine.Time.UTCDateTime SeasonEndTime;
					public int RemainEnterCount;
					public int RefreshCount;
					public bool IsExistsCompletedExploration;
				}

				public class GuildRaidExplorationCompletedInfo
				{
					public int UniqueIndex;
					public List<long> Heroes;
				}

				/// <summary>
				/// Shares the user, mascot, point and speed members with the short entry, but has
				/// the full hero list in place of the update timestamp.
				/// </summary>
				public class GuildRaidExplorationDetailUserInfo
				{
					public long UserID { get; set; }
					public string UserName { get; set; }
					public AccountMascotInfo Mascot { get; set; }
					public float ExplorationPoint { get; set; }              // 해당 Exploration에서 획득한 점수 
					public float ExplorationSpeed { get; set; }              // 시간 경과에 따른 점수 상승량 (초당)
					public List<HeroInfo> Heroes { get; set; }
				}

				/// <summary>
				/// CurrentPoint is int, while each explorer's ExplorationPoint is float, so the two
				/// are not directly the same scale type.
				/// </summary>
				public class GuildRaidExplorationInfo
				{
					public int ExplorationAreaIndex;
					public int CurrentPoint;
					public List<GuildRaidRankerShortProfile> RankersInfo;
					public bool AmIGuildMaster;
					public bool IsMaintenanceTime;
					public gartaVel.Engine.Time.UTCDateTime SeasonEndTime;
					public List<GuildRaidExplorationShortUserInfo> ExploreUserInfos;
					public GuildRaidExplorationDetailUserInfo MyExploreInfo;
					public gartaVel.Engine.Time.UTCDateTime CompleteTime;
					public bool IsBossSummoned;
					public bool IsBossEliminated;
					public bool IsExistsCompletedExploration;
				}

				/// <summary>
				/// Uses auto-properties, as the detail type does, while the other raid types use
				/// public fields; a serializer set to handle only one of these kinds will treat
				/// them differently.
				/// </summary>
				public class GuildRaidExplorationShortUserInfo
				{
					public long UserID { get; set; }
					public string UserName { get; set; }
					public AccountMascotInfo Mascot { get; set; }
					public float ExplorationPoint { get; set; }
					public float ExplorationSpeed { get; set; }
					public gartaVel.Engine.Time.UTCDateTime LastPointUpdatedTime { get; set; }
				}

				/// <summary>
				/// Score is a double here and on the ranker profile, unlike the float explorer
				/// points and the int exploration point.
				/// </summary>
				public class GuildRaidGuildRankingInfo
				{
					public long ID;
					public string Name;
					public long Rank;
					public int LogoID;
					public int Level;
					public double Score;
				}

				public class GuildRaidRankerShortProfile
				{
					public AccountMascotInfo Mascot;
					public long Rank;
					public long UserID;
					public string UserName;
					public double Score;
				}
				#endregion
			}
		}
	}
}
