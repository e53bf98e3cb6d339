/*
 * Pairs a point value with an honor point reward.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class HonorArenaPointRewardSpec
	{
		public int Point;
		public int HonorPointReward;
	}
}
