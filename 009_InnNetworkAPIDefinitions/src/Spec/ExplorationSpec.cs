/*
 * Describes one exploration: UI names and background, running time in minutes, gold cost, drop
 * sets, points, and a gem reward rate with min and max. The four collaboration drop-set fields are
 * separate from EventDropSetID, a dictionary keyed by CollaborationType that stays null until
 * other code fills it.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class ExplorationSpec
	{
		public int UniqueIndex;
		public string UiNameId;
		public string UiSubNameId;
		public string EnterWindowBackgroundImage;
		public int RunningTimeMin;
		public int GoldCost;
		public int DropSetID;
		public int NormalEventDropSetID;
		public int CollaborationKaijiDropSetID;
		public int CollaborationTsugumomoDropSetID;
		public int CollaborationSummerDropSetID;
		public int CollaborationHalloweenDropSetID;

		public Dictionary<CollaborationType, int> EventDropSetID;

		public int ExplorationPoint;
		public int RewardExplorationPoint;
		public float RadomGemRewardRate;
		public int GemRewardMin;
		public int GemRewardMax;
	}
}
