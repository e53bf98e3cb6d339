/*
 * Describes a collect event for a collaboration type: three item ids with required counts and a
 * reward id. CollectItemIndexs and CollectItemCounts are collection forms left null here.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class CollectEventSpec
	{
		public int UniqueID;
		public CollaborationType CollaborationType;
		public int CollectItemID_01;
		public int Count_01;
		public int CollectItemID_02;
		public int Count_02;
		public int CollectItemID_03;
		public int Count_03;
		public int RewardID;

		public List<int> CollectItemIndexs;
		public Dictionary<int, int> CollectItemCounts;
	}
}
