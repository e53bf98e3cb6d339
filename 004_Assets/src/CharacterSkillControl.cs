/*
 * Drives the skill test scene: Awake prepares the game for skill testing, creates a hero picker
 * and a skill picker, and hands skillControl.InitSkillName to the hero picker through
 * Set_OnSkillSelected. OnGUI always draws the hero row first. Below it comes either the hero list
 * or, once a hero is chosen, the skill row followed by either the skill list or a fire button.
 */
using UnityEngine;

public class CharacterSkillControl : MonoBehaviour
{
    public const float TextAreaWidth = 400f;
    public const float ButtonWidth = 200f;
    public const float ButtonHeight = 44f;
    public const int FontSize = 26;

    private HeroSelectionControl heroControl;
    private SkillSelectionControl skillControl;

    void Awake()
    {
        GameInstance.InitializeForSkillTest();
        heroControl = new HeroSelectionControl(this);
        skillControl = new SkillSelectionControl(heroControl);

        heroControl.Set_OnSkillSelected(skillControl.InitSkillName);
    }

    void OnGUI()
    {
        heroControl.ShowActorNameAndButton();

        if (heroControl.ShowActorList)
		{
            heroControl.ShowActorListGUI();
        }
        else
        {
            if (heroControl.HeroData != null)
            {
                skillControl.ShowSkillNameAndButton();

                if (skillControl.ShowSkillList)
                {
                    skillControl.ShowSkillListGUI();
                }
				
                else if (skillControl.SelectedSkillSpec != null)
                {
                    ShowFireButton();
                }
            }
        }
    }

    void ShowFireButton()
    {
        var fireButtonStyle = new GUIStyle(GUI.skin.button);
        fireButtonStyle.fontSize = FontSize;
        fireButtonStyle.alignment = TextAnchor.MiddleLeft;

        // The fire button sits two button heights down, below the hero and skill rows, and its
        // label is this component's GameObject name.
        if (GUI.Button(new Rect(0f, ButtonHeight * 2, TextAreaWidth, ButtonHeight), name, fireButtonStyle))
        {
            // Fires the selected spec through the chosen hero's live actor, so the hero must have
            // an actor at this point.
            heroControl.HeroData.Actor.actionControl.UseSkill(skillControl.SelectedSkillSpec);
        }
    }
}
