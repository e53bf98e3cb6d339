/*
 * Reward kinds numbered 0 to 5, with Equipment as the default value.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum RewardType
	{
		Equipment,
		Gem,
		Gold,
		Hero,
		HonorPoint,
		Stamina
	}
}
