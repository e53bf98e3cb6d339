/*
 * Describes one infinite shop entry: index, UI name and subtext ids, icon, gacha type and price.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class InfiniteShopSpec
	{
		public int UniqueIndex;
		public string UiNameID;
		public string IconName;
		public string UiNameSubTextID;
		public InfiniteGachaType GachaType;
		public int Price;
	}
}
