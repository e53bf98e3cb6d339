/*
 * Pairs a blacksmith level with a float convert time and a bench count.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class BlacksmithSpec
	{
		public int BlacksmithLevel;
		public float ConvertTime;
		public int BenchCount;
	}
}
