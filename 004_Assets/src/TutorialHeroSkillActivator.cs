/*
 * Lets the player fire a hero skill from a tutorial prompt by tapping the skill button briefly. A
 * press records its start time, and a release within 0.3 seconds runs the tutorial callback, hides
 * the arrow and performs the skill's short-click action. A release can come from touch-up, from
 * the component being disabled, or from the skill button reporting its skill disabled. All three
 * go through one guard. ShowSkillActivator must be called first to supply the button and callback.
 */
using UnityEngine;
using System;

public class TutorialHeroSkillActivator : MonoBehaviour
{
    public ModuleDungeonHeroSkillButton SkillButton;

    const float threshold = 50f;
    float dragAccum;
    float lastPressTime;
    bool isPressed;
    Vector3 origianlButtonPosition;

    private Action callbackAfterSkillActivated;

    public TutorialArrow TutorialArrow;

    void OnDisable()
    {
        OnButtonTouchReleased();
    }

    public void ShowSkillActivator(ModuleDungeonHeroSkillButton skillButton, Action callbackAfterSkillActivated)
    {
        this.SkillButton = skillButton;
        this.callbackAfterSkillActivated = callbackAfterSkillActivated;
        // Registered here so that a skill becoming disabled mid-press ends the press the same way
        // lifting the finger does.
        SkillButton.StatusController.Set_OnSkillDisabled(OnButtonTouchReleased);
        TutorialArrow.Show();
    }

    void OnPress(bool isDown)
    {
        if (!SkillButton.HasUsableSkill)
            return;
        
        if (isDown)
        {
            SkillButton.OnSkillButtonPressed();
            lastPressTime = Time.realtimeSinceStartup;
            isPressed = true;
        }
        else
        {
            if (isPressed)
            OnButtonTouchReleased();
        }
    }

    void OnButtonTouchReleased()
    {            
        // Because several sources can report a release, this flag makes only the first one after a
        // press act.
        if (!isPressed)
            return;

        isPressed = false;
        TryFireSkill();
    }

    void TryFireSkill()
    {
        float touchLength = Time.realtimeSinceStartup - lastPressTime;
        // A press at 10.0s released at 10.2s gives 0.2, a short tap that fires; a release at 10.5s
        // gives 0.5, and nothing happens.
        if (touchLength < 0.3f)
        {
            // With no callback the arrow stays shown, yet the short-click skill action below still
            // runs.
            if(callbackAfterSkillActivated != null)
            {
                callbackAfterSkillActivated();
                this.TutorialArrow.Hide();
            }
            SkillButton.OnSkillButtonClickedShortly();
        }        
    }
}
