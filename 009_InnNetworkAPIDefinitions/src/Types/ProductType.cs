/*
 * Product kinds numbered 0 to 4, with Weapon as the default value.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum ProductType
	{
		Weapon,
		Armor,
		Accessory,
		LifeConsumable,
		CombatConsumable
	}
}
