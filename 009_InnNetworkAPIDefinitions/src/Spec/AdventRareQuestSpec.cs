/*
 * Describes a rare advent quest with play and mission types, both None by default, a mission
 * target, and a clear condition count and description.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class AdventRareQuestSpec
	{
		public int UniqueID;
		public AdventRareQuestPlayType PlayType = AdventRareQuestPlayType.None;
		public AdventRareQuestMissionType MissionType = AdventRareQuestMissionType.None;
		public string MissionTarget;
		public int ClearConditionNum;
		public string ClearConditionDesc;
	}
}
