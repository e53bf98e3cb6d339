/*
 * Pairs a restaurant level with a make count.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class RestaurantReinforceSpec
	{
		public int RestaurantLevel;
		public int MakeCount;
	}
}
