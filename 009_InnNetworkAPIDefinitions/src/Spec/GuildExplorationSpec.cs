/*
 * Describes one guild exploration: UI name ids, background image, completion and reward points,
 * raid stage and reward indices, and monster and reward description ids.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class GuildExplorationSpec
	{
		public int UniqueIndex;
		public string UiNameId;
		public string UiSubNameId;
		public string BackgroundImage;
		public int CompletePoint;
		public int RewardExplorationPoint;
		public int GuildRaidStageIndex;
		public int ExplorationRewardIndex;
		public string MonsterDescriptionID;
		public string RewardDescriptionID;
	}
}
