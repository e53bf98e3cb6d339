using Inn.Network.API.Definitions.Spec;
using UnityEngine;

/// <summary>
/// The account's way to the next advent point reward: the reward stage it reaches next and the
/// points still missing.
/// </summary>
public class AdventDungeonAchievementControl : MonoBehaviour
{
    public UILabel NextRewardLabel;
    public UILabel RemainPointLabel;

    public void Init()
    {
        long adventPoint = GameInstance.Instance.PlayerData.AccountData.AdventPoint;
        int rewardGroupID = GameInstance.Instance.AdventSpecManager.CurrentSpec.RewardGroupID;
        AdventRewardSpec nextRewardSpec = GameInstance.Instance.AdventRewardSpecManager.NextRewardSpec(adventPoint, rewardGroupID);

        NextRewardLabel.text = string.Format(ConstString.UI_AdventStageFormat, nextRewardSpec.RewardID);
        RemainPointLabel.text = string.Format(ConstString.UI_AdventRemainPointFormat, nextRewardSpec.AchievePoint - adventPoint);
    }
}
