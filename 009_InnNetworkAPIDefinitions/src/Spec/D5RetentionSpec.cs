/*
 * Describes a day's reward: cost type and count, a hero grade range from MinGrade to MaxGrade, and
 * a UI name.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class D5RetentionSpec
	{
		public int Day;
		public CostType RewardType;
		public int RewardCount;
		public HeroGrade MinGrade;
		public HeroGrade MaxGrade;
		public string UIName;
	}
}
