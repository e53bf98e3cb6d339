using Inn.Network.API.Definitions.Spec;
using UnityEngine;

/// <summary>
/// One advent point reward in the reward list: its stage, the points it needs and what it gives,
/// marked when it is the account's current reward or the next one.
/// </summary>
public class AdventRewardListItem : BaseListItem
{
    public UILabel StageLabel;
    public UILabel AchievePointLabel;
    public UILabel RewardItemLabel;

    public GameObject CurrentRewardMark;
    public GameObject NextRewardMark;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        AdventRewardSpec rewardSpec = ((Data)obj).rewardSpec;
        long adventPoint = GameInstance.Instance.PlayerData.AccountData.AdventPoint;
        AdventRewardServerSpecManager rewardSpecManager = GameInstance.Instance.AdventRewardSpecManager;

        StageLabel.text = string.Format(ConstString.UI_AdventStageFormat, rewardSpec.RewardID);
        AchievePointLabel.text = rewardSpec.AchievePoint.ToString();
        RewardItemLabel.text = string.Format("{0} {1}", rewardSpec.RewardType1, rewardSpec.Value1);
        if (rewardSpec.RewardType2 != AdventRewardType.None)
        {
            RewardItemLabel.text += string.Format(", {0} {1}", rewardSpec.RewardType2, rewardSpec.Value2);
        }

        CurrentRewardMark.SetActive(rewardSpecManager.CurrRewardSpec(adventPoint, rewardSpec.RewardGroupID).RewardID == rewardSpec.RewardID);
        NextRewardMark.SetActive(rewardSpecManager.NextRewardSpec(adventPoint, rewardSpec.RewardGroupID).RewardID == rewardSpec.RewardID);
    }

    public class Data
    {
        public AdventRewardSpec rewardSpec;
    }
}
