/*
 * Describes one guild shop entry: shop type, UI text ids and icon, gacha id and sort number, a
 * cost type with amount, a price type with price, a gacha type that defaults to None, an item
 * category, a star range from MinStar to MaxStar and a purchase limit.
 */
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class GuildShopSpec
	{
		public int UniqueIndex;
		public GuildShopType ShopType;
		public string TitleNameID;
		public string UiNameID;
		public string UiNameSubTextID;
		public string IconName;
		public int GachaID;
		public int SortNumber;
		public CostType CostType;
		public int Amount;
		public CostType PriceType;
		public int Price;
		public GuildShopGachaType GachaType = GuildShopGachaType.None;
		public ItemCategory GachaItemCategory;
		public int MinStar;
		public int MaxStar;
		public int MaxPurchaseCount;
	}
}
