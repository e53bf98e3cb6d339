/*
 * Extends MainQuestSpec with an event type that defaults to NONE, a branch request and id, the
 * next quest id and a branch spec reference left null.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class EventQuestSpec : MainQuestSpec
	{
		public LimitedEventType EventType = LimitedEventType.NONE;
		public int RequestTypeBranch;
		public int BranchId;
		public int NextQuestId;

		public PubQuestBranchSpec QuestBranchSpec;
	}
}
