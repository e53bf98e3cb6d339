/*
 * Describes one advent: the icons, names, NPC prefab, quest id and time of its preparatory stage,
 * its own icons, stance and map visuals, its time and a reward group id.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class AdventSpec
	{
		public int UniqueID;
		public string PreparatoryIcon;
		public string PreparatoryIconName;
		public string PreparatoryNpcPrefab;
		public int PreparatoryQuestID;
		public int PreparatoryTime;
		public string AdventIcon;
		public string AdventIconName;
		public string AdventStanceIcon;
		public string AdventStanceIconName;
		public string AdventMapImage;
		public string AdventMapName;
		public int AdventTime;
		public int RewardGroupID;
	}
}
