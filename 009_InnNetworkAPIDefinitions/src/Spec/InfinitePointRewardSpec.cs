/*
 * Describes the reward at a point value: gems, a reward type that defaults to None with an amount,
 * an item subcategory that defaults to Any, an item rarity and a texture name.
 */
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class InfinitePointRewardSpec
	{
		public int Point;
		public int GemReward;
		public InfinitePointRewardType RewardType = InfinitePointRewardType.None;
		public int RewardAmount;
		public ItemSubCategory RewardItemSubCategory = ItemSubCategory.Any;
		public Rarity RewardItemRarity;
		public string RewardTextureName;
	}
}
