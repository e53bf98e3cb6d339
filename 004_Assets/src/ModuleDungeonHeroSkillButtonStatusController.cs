using System;
using UnityEngine;

/// <summary>
/// Whether a skill button can be used: an enabled button shows its icon bright, a disabled one grey,
/// and disabling tells the one listener set.
/// </summary>
public class ModuleDungeonHeroSkillButtonStatusController : MonoBehaviour
{
    public UISprite SkillIconSprite;

    private bool isSkillEnabled = true;
    private Action onSkillDisabled;

    public bool IsSkillEnabled
    {
        get { return isSkillEnabled; }
    }

    public void Set_OnSkillDisabled(Action onSkillDisabled)
    {
        this.onSkillDisabled = onSkillDisabled;
    }

    public void SetSkillDisabled()
    {
        isSkillEnabled = false;
        SkillIconSprite.color = Color.gray;
        if (onSkillDisabled != null)
        {
            onSkillDisabled();
        }
    }
}
