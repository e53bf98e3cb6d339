/*
 * Three refill options numbered 0 to 2, with FullGem as the default.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum StaminaRefillType
	{
		FullGem,
		FullFriendshipPoint,
		HalfGem
	}
}
