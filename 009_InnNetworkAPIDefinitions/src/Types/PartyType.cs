/*
 * Party kinds; Invalid is 0, the default, and the other kinds start at 1.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum PartyType
	{
		Invalid,
		ScenarioDungeon,
		WeeklyDungeon,
		GuerrillaDungeon,
		AdventDungeon,
		Pvp,
		Exploration,
		InfiniteDungeon,
		EventDungeon,
		GuildRaidDungeon
	}
}
