/*
 * Declares item option targets, reinforce categories, item sub-categories, item sources and quest
 * flags; only ItemSubCategory sets most of its values by hand.
 */
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using System;
using System.Text;

namespace Inn.Network.API.Definitions
{
	namespace ItemGen
	{
		public enum ItemOptionTargetType
		{
			Weapon,
			Armor,
			Accessory,
		}

		public enum ItemReinforceCategory
		{
			Weapon,
			Armor,
			Accessory,
			Rune,
			TankerRelic,
			DealerRelic,
			ArcherRelic,
			MagicianRelic,
			SupporterRelic,
			NONE,
		}

		public enum ItemSubCategory
		{
			Invalid = 0,
			Weapon = 1,     //0x000001
			Armor = 2,
			Accessory = 4,
			CombatConsumable = 8,
			/// <summary>
			/// Food = 10 is not a power of two. The next six members continue implicitly from 11 to
			/// 16, which gives ModifyStone 16.
			/// </summary>
			Food = 10,
			ExplorationConsumable,
			AdventTicket,
			EquipmentCancel,
			EvolutionStone,
			ReinforcePowder,
			ModifyStone,
			Material= 32,
			/// <summary>
			/// Explicit values here are not in declaration order: Catalyst is 176, above HpRune's
			/// 160 declared after it.
			/// </summary>
			Catalyst = 176,
			AtkRune = 64,
			DefRune = 128,
			HpRune = 160,
			AtkRelic = 1024,
			DefRelic = 2048,
			HPRelic = 2560,
			/// <summary>
			/// From here the values are consecutive after HPRelic (2560). Random is 2575, so Any is
			/// 2576 and Misc is 2577, and DungeonHelper shares ExplorationConsumable's 11.
			/// </summary>
			DealerEvolutionStone = 2561,
			TankerEvolutionStone = 2562,
			ArcherEvolutionStone = 2563,
			MagicianEvolutionStone = 2564,
			SupporterEvolutionStone = 2565,
			EventItem = 2566,
			Recipe = 2567,
			WeaponOre = 2568,
			ArmorOre = 2569,
			AccessoryOre = 2570,
			RuneOre = 2571,
			RelicFragment = 2572,
			Essence = 2573,
			ClearTicket = 2574,
			Random = 2575,
			Any,
			Misc,
			DungeonHelper = ExplorationConsumable,
		}

		public enum ItemSourceType
		{
			Gacha,
			Modify,
			NONE,
		}

		public enum ItemQuestType
		{
			Normal,
			Quest,
			/// <summary>
			/// None aliases Normal, so both are 0.
			/// </summary>
			None = Normal,
		}
	}
}
