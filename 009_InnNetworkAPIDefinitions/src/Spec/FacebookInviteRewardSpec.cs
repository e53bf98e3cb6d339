/*
 * Describes the reward at an invite count: a reward type, count and texture name.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class FacebookInviteRewardSpec
	{
		public int InviteCount;
		public FacebookInviteRewardType RewardType;
		public int RewardCount;
		public string RewardTextureName;
	}
}
