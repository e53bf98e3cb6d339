/*
 * Gives a hero gacha id one frequency per hero grade from 1 to 5 plus an All frequency, as
 * separate int fields.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class HonorGachaSpec
	{
		public int HeroGachaID;
		public int HonorGachaFrequency_Grade1;
		public int HonorGachaFrequency_Grade2;
		public int HonorGachaFrequency_Grade3;
		public int HonorGachaFrequency_Grade4;
		public int HonorGachaFrequency_Grade5;
		public int HonorGachaFrequency_All;
	}
}
