/*
 * Declares the item category, equipment slot and hero class enumerations. Their zero defaults are
 * Equipment, Weapon and All rather than an invalid marker. MAX equals 9, the count of slots before
 * it.
 */
using System.Text;

namespace Inn.Network.API.Definitions
{
	namespace ItemGen
	{

		public enum ItemCategory
		{
			Equipment,
			Consumable,
			Material,
			Rune,
			Invalid,
		}

		public enum ItemSlotType
		{
			Weapon,
			Armor,
			Accessory,
			AtkRune,
			DefRune,
			HpRune,
			AtkRelic,
			DefRelic,
			HpRelic,
			MAX,
			NoEquip,
		}

		public enum ClassType
		{

			All,
			Supporter,
			Dealer,
			Tanker,
			Archer,
			Magician,

			Invalid
		}
	}
}
