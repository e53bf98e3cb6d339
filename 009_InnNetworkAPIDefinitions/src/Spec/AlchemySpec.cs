/*
 * Describes one alchemy product: required level, reward item with min and max counts, running
 * time, gold, five material id and quantity pairs, points, an open flag and order. MaterialId and
 * Quantity start as empty lists and are not filled from the numbered fields here.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.Spec
{
	public class AlchemySpec
	{
		public int UniqueID;
		public int AlchemyMakeLevel;
		public int RewardItemIndex;
		public int RewardItemMinCount;
		public int RewardItemMaxCount;
		public int RunningTime;
		public int RequireGold;
		public int Material1;
		public int Quantity1;
		public int Material2;
		public int Quantity2;
		public int Material3;
		public int Quantity3;
		public int Material4;
		public int Quantity4;
		public int Material5;
		public int Quantity5;
		public int AlchemyPoint;
		public int RewardAlchemyPoint;
		public bool IsOpen;
		public int OrderIndex;

		public List<int> MaterialId = new List<int>();
		public List<int> Quantity = new List<int>();
	}
}
