/*
 * Ties an acceleration count to a gem cost and an accelerate point amount.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class GuildReinforceAccelerateSpec
	{
		public int Count;
		public int GemCost;
		public int AcceleratePoint;
	}
}
