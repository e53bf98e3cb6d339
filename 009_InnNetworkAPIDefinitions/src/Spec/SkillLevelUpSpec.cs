/*
 * Gives the gold cost for one skill level at one hero grade.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class SkillLevelUpSpec
	{
		public HeroGrade HeroGrade;
		public int SkillLevel;
		public int GoldCost;
	}
}
