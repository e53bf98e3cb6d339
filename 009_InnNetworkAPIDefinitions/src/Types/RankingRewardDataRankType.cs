/*
 * Two modes, with Rank at 0 as the default and Percentage at 1.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum RankingRewardDataRankType
	{
		Rank,
		Percentage
	}
}
