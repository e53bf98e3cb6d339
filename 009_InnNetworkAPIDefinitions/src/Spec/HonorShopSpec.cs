/*
 * Describes one honor shop entry by index, icon, honor gacha type and price.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class HonorShopSpec
	{
		public int UniqueIndex;
		public string IconName;
		public HonorGachaType GachaType;
		public int Price;
	}
}
