/*
 * Stage kinds numbered 0 to 7, with Scenario as the default value.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum StageType
	{
		Scenario,
		Weekly,
		Guerrilla,
		Pvp,
		Advent,
		Infinite,
		Event,
		GuildRaid
	}
}
