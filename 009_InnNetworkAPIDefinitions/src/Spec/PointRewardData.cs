/*
 * Plain record pairing a point value with three gem reward amounts.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class PointRewardData
	{
		public int Point;
		public int GemReward;
		public int EventGemReward;
		public int GemRewardJPN;
	}
}
