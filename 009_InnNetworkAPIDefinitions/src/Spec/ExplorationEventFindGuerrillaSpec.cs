/*
 * Links a dungeon event id to a guerrilla stage unique name with a frequency.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class ExplorationEventFindGuerrillaSpec
	{
		public int DungeonEventId;
		public string GuerrillaStageUniqueName;
		public int Frequency;
	}
}
