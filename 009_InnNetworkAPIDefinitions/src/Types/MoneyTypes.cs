/*
 * Currency kinds numbered in order from 0, with Invalid as the default value.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum MoneyTypes
	{
		Invalid,
		Gem,
		Gold,
		Mileage,
		Stamina,
		FriendshipPoint,
		InfiniteCoin,
		PaidGem
	}
}
