/*
 * Shows a single attendance reward tier for a GuildAttendSpec, with the stamina count and the
 * required member count, and switches between an enabled and a disabled look.
 */
using Inn.Network.API.Definitions.Spec;
using UnityEngine;

public class UiGuildAttendReward : MonoBehaviour
{
    public UILabel DisabledRewardCountLabel;
    public UILabel EnableRewardCountLabel;
    public UILabel ConditionLabel;

    public GameObject DisabledGroup;
    public GameObject EnabledGroup;

    public void Init(GuildAttendSpec spec, bool isEnabled)
    {
        // Both groups carry the same count text, so either one can be shown without being updated
        // again.
        DisabledRewardCountLabel.text = EnableRewardCountLabel.text = string.Format("x{0}", spec.StaminaAmount);
        ConditionLabel.text = string.Format(ConstString.UI_UserCount, spec.AttendCheckedMembers);

        DisabledGroup.SetActive(!isEnabled);
        EnabledGroup.SetActive(isEnabled);
    }
}
