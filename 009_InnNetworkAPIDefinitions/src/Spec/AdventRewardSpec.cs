/*
 * Describes one reward in a group, tied to an AchievePoint value, with two reward types whose
 * values are stored as strings alongside icon names.
 */
using Inn.Network.API.Definitions.Spec;

namespace Inn.Network.API.Definitions.Spec
{
	public class AdventRewardSpec
	{
		public int RewardGroupID;
		public int RewardID;
		public long AchievePoint;
		public AdventRewardType RewardType1;
		public string Value1;
		public string Value1Icon;
		public AdventRewardType RewardType2;
		public string Value2;
		public string Value2Icon;
	}
}
