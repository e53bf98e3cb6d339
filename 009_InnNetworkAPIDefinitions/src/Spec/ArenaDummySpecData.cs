/*
 * Describes a dummy arena opponent: user name, formation id, hero level, five hero unique names
 * and an honor arena grade.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class ArenaDummySpecData
	{
		public string UserName;
		public int FormationID;
		public int HeroLevel;
		public string HeroUniqueName01;
		public string HeroUniqueName02;
		public string HeroUniqueName03;
		public string HeroUniqueName04;
		public string HeroUniqueName05;
		public HeroGrade HonorArenaGrade;
	}
}
