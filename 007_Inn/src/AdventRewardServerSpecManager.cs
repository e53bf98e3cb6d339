using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// Finds milestone rewards within one reward group by comparing accumulated event points against
/// each entry's AchievePoint.
/// </summary>
public class AdventRewardServerSpecManager
{
	private ISpecLoader<AdventRewardSpec> specManager;

	public AdventRewardServerSpecManager(ISpecLoader<AdventRewardSpec> manager)
	{
		specManager = manager;
	}

	public AdventRewardSpec CurrRewardSpec(long adventPoint, int adventGroupID)
	{
		// RewardID 1 is the first milestone, so "current" is the entry one ID before the next;
		// with no next above 1 a placeholder with RewardID 0 is returned.
		if (NextRewardSpec(adventPoint, adventGroupID).RewardID > 1)
			return AllSpecs.Find(x => x.RewardGroupID == adventGroupID && x.RewardID == (NextRewardSpec(adventPoint, adventGroupID).RewardID - 1));
		
		// As a default
		return new AdventRewardSpec
		{
			RewardGroupID = adventGroupID,
			RewardID = 0
		};
	}

	public AdventRewardSpec NextRewardSpec(long adventPoint, int adventGroupID)
	{
		

        // RewardGroupID가 같은 AdventRewardSpec을 모두 가져와서 List에 저장
        List<AdventRewardSpec> sameGroupIdList = AllSpecs.FindAll(x => x.RewardGroupID == adventGroupID);
        // When no entry needs more points than held, a placeholder one ID past the group's last
        // milestone comes back instead of null, so the current reward is that last milestone.
        var nextRewardSpec = new AdventRewardSpec { RewardGroupID = adventGroupID, RewardID = sameGroupIdList.Count + 1 };

        // Relies on the loader listing a group's entries in rising AchievePoint order; the first
        // entry above the points held is the next milestone.
        for (int i = 0; i < sameGroupIdList.Count; i++)
        {
            AdventRewardSpec rewardSpec = sameGroupIdList[i];
            if (rewardSpec.AchievePoint > adventPoint)
            {
                nextRewardSpec = rewardSpec;
                break;
            }
        }
        return nextRewardSpec;
	}

	public List<AdventRewardSpec> AllSpecs
	{
		get
		{
			return specManager.GetAllSpecList();
		}
	}
}
