/*
 * Dungeon kinds numbered from 0 with no Invalid member, so ScenarioDungeon is the default.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum RetryDungeonType
	{
		ScenarioDungeon,
		WeeklyDungeon,
		GuerrillaDungeon,
		Arena,
		HonorArena,
		InfiniteDungeon,
		EventDungeon,
		GuildRaidDungeon
	}
}
