/*
 * Describes five item requirements of a base advent quest as numbered ItemID, Num and ShortCut
 * fields, plus list forms of each that stay null until other code fills them.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.Spec
{
	public class AdventBaseQuestSpec
	{
		public int UniqueID;
		public int ItemID_01;
		public int Num_01;
		public int ShortCut_01;
		public int ItemID_02;
		public int Num_02;
		public int ShortCut_02;
		public int ItemID_03;
		public int Num_03;
		public int ShortCut_03;
		public int ItemID_04;
		public int Num_04;
		public int ShortCut_04;
		public int ItemID_05;
		public int Num_05;
		public int ShortCut_05;
	    public List<int> ItemID;
	    public List<int> Num;
	    public List<int> ShortCut;
	}
}
