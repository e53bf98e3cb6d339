/*
 * None is -1, so Grade1 to Grade9 take 0 to 8, COUNT is 9, and Random and Invalid are 10 and 11.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum Rarity
	{
		None = -1,
		Grade1,
		Grade2,
		Grade3,
		Grade4,
		Grade5,
		Grade6,
		Grade7,
		Grade8,
		Grade9,
		COUNT,
		Random,
		Invalid
	}
}
