/*
 * Pairs an alchemy level with a make count.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class AlchemyReinforceSpec
	{
		public int AlchemyLevel;
		public int MakeCount;
	}
}
