using UnityEngine;

/// <summary>
/// A hero's skill button in the dungeon: pressing it shows the pressed look, a short tap uses the
/// skill, after which the button stays disabled.
/// </summary>
public class ModuleDungeonHeroSkillButton : MonoBehaviour
{
    public GameObject PressedEffect;
    public ModuleDungeonHeroSkillButtonStatusController StatusController;

    void Awake()
    {
        PressedEffect.SetActive(false);
    }

    public bool HasUsableSkill
    {
        get { return StatusController.IsSkillEnabled; }
    }

    public void OnSkillButtonPressed()
    {
        PressedEffect.SetActive(true);
    }

    public void OnSkillButtonClickedShortly()
    {
        PressedEffect.SetActive(false);
        StatusController.SetSkillDisabled();
    }
}
