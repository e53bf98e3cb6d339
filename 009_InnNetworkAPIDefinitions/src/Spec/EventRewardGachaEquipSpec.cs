/*
 * Links a table index to an equip gacha id with a frequency.
 */
namespace Inn.Network.API.Definitions.Spec
{
	public class EventRewardGachaEquipSpec
	{
		public int TableIndex;
		public int EquipGachaID;
		public int Frequency;
	}
}
