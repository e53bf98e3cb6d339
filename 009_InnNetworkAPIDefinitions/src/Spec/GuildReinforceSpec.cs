/*
 * Describes one guild reinforcement: id and sort order, class, floor type, guild point cost,
 * completion and build points, icon, value, and description and format string ids.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class GuildReinforceSpec
	{
		public int UniqueID;
		public int SortIndex;
		public int Class;
		public GuildFloorType GuildFloorType;
		public int ReinforceGuildPointCost;
		public int ReinforceCompletePoint;
		public int RewardBuildPoint;
		public string IconSpriteName;
		public int ReinforceValue;
		public string ReinforceDescriptionID;
		public string ReinforceStringFormatID;
	}
}
