using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	/// <summary>
	/// Describes one attendance day: UI name, reward cost type and count, item rarity and
	/// subcategory, hero grade and an honor hero flag.
	/// </summary>
	public class AttendSpec
	{
		public int Day;
		public string UiName;
		public CostType RewardType;
		public int RewardCount;
		public Rarity RewardItemRarity;
		public ItemSubCategory RewardItemSubCategory;
		public HeroGrade RewardHeroGrade;
		public bool RewardHonorHero;
	}
}
