/*
 * Lists main quest description stages; BeforeAppear shares QuestOpen's 1 and QuestCompleted shares
 * QuestComplete's 3.
 */
namespace Inn.Network.API.Definitions
{
	namespace Spec
	{
		public enum MainQuestDescType
		{
			None = 0,
			QuestOpen = 1,
			BeforeAppear = QuestOpen,
			QuestStart,
			QuestComplete,
			QuestCompleted = QuestComplete,
			QuestWorldMap,
			QuestStageStart,
			QuestStageComplete,
			QuestConditionComplete,
			FindBoss,
			QuestVisitCashShop,
			QuestVisitPub,
			QuestVisitBlacksmith,
			QuestVisitExploration,
			QuestVisitAlchemy,
			QuestVisitRestaurant,
		}
	}
}
