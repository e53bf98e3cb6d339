/*
 * Describes one event reward: event type, condition type and count, reward type and amount, equip
 * and hero gacha ids with table indices, direct equip and hero rewards, UI and image names, a
 * repeat limit and an honor flag. ConditionType defaults to None and RewardItemSubCategory to Any;
 * the other fields keep their type defaults.
 */
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class EventRewardSpec
	{
		public int UniqueIndex;
		public LimitedEventType EventType;
		public int ConditionCount;
		public EventRewardConditionType ConditionType = EventRewardConditionType.None;
		public CostType RewardType;
		public int RewardAmount;
		public int RewardEquipGachaID;
		public int RewardEquipGachaTableIndex;
		public int RewardEquipUniqueIndex;
		public int RewardHeroGachaID;
		public int RewardHeroGachaTableIndex;
		public string RewardHeroUniqueName;
		public string UiConditionID;
		public int MaxRepeatCount;
		public string RewardSpriteName;
		public string RewardTextureName;
		public bool RewardHonorHero;
		public ItemSubCategory RewardItemSubCategory = ItemSubCategory.Any;
	}
}
