/*
 * Describes one formation: name, gold cost, level, five position numbers and two passive ids, with
 * list forms PositionNumbers and PassiveSkillIDs left null here.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.Spec
{
	public class FormationSpec
	{
		public int UniqueID;
		public string UIName;
		public int GoldCost;
		public int Lv;
		public int PositionNumber1;
		public int PositionNumber2;
		public int PositionNumber3;
		public int PositionNumber4;
		public int PositionNumber5;
		public int Passive1;
		public int Passive2;

		public List<int> PositionNumbers;
		public List<int> PassiveSkillIDs;
	}
}
