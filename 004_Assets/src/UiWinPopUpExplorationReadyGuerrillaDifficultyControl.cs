/*
 * Drives the three difficulty buttons (easy, normal, hard) of a guerrilla exploration popup.
 * Exploration spec indices encode difficulty in the hundreds: index % 100 is the area and index /
 * 100 is the tier. Init restores the tier taken from a starting index. Each button looks up the
 * spec for the same area at its own tier, reports it through the registered callback, and redraws
 * the button and icon sprites so the chosen one is highlighted.
 */
using System;
using Inn.Network.API.Definitions.Spec;
using UnityEngine;

public class UiWinPopUpExplorationReadyGuerrillaDifficultyControl : MonoBehaviour
{
    public UILabel GuerrillaAreaLabel;

    public UISprite[] GuerrillaIcons;
    public UISprite[] GuerrillaDifficultyIcons;

    public GameObject[] GuerrillaX2EventObjects;

    public UILabel[] GuerrillaDifficultyButtonLabels;
    public UISprite[] GuerrillaDifficultyButtonSprites;

    /// <summary>
    /// Receives each newly chosen spec. Set it before calling Init, because a null callback
    /// silently drops the initial selection.
    /// </summary>
    Action<ExplorationSpec> onSpecChanged;
    int baseSpecIndex;
    bool goldIconOn, expIconOn;

    public void Set_OnSpecChanged(Action<ExplorationSpec> action)
    {
        this.onSpecChanged = action;
    }

    public void Init(int baseIndex)
    {
        this.baseSpecIndex = baseIndex;

        GuerrillaAreaLabel.text = ConstString.UI_Exploration_GuerrillaAreaLabel;
        GuerrillaDifficultyButtonLabels[0].text = ConstString.UI_Exploration_GuerrillaDifficulty_Easy;
        GuerrillaDifficultyButtonLabels[1].text = ConstString.UI_Exploration_GuerrillaDifficulty_Normal;
        GuerrillaDifficultyButtonLabels[2].text = ConstString.UI_Exploration_GuerrillaDifficulty_Hard;

        // Picks the tier to select first. For example, baseIndex 117 gives tier 1, so normal is
        // chosen and spec 117 is reported. Any tier of 2 or more falls to hard.
        var difficulty = baseIndex / 100;
        if (difficulty == 0)
            OnEasyButtonClicked();
        else if (difficulty == 1)
            OnNormalButtonClicked();
        else
            OnHardButtonClicked();
    }

    public void OnEasyButtonClicked()
    {
        // Strips the tier from the stored index, so each button works from any starting
        // difficulty. With baseSpecIndex 205, easy asks for 5, normal for 105 and hard for 205.
        var index = baseSpecIndex % 100;
        var spec = GameInstance.Instance.ExplorationSpec.GetSpec(index);
        ChangeDifficulty(spec);

        SelectButton(0);
    }

    public void OnNormalButtonClicked()
    {
        var index = baseSpecIndex % 100;
        var spec = GameInstance.Instance.ExplorationSpec.GetSpec(index + 100);
        ChangeDifficulty(spec);

        SelectButton(1);
    }

    public void OnHardButtonClicked()
    {
        var index = baseSpecIndex % 100;
        var spec = GameInstance.Instance.ExplorationSpec.GetSpec(index + 200);
        ChangeDifficulty(spec);

        SelectButton(2);
    }

    /// <summary>
    /// The index matches the button order 0 easy, 1 normal, 2 hard. The icon sprite suffix is
    /// one-based, so index 0 uses the names ending in 01.
    /// </summary>
    void SelectButton(int index)
    {
        for (int i = 0; i < GuerrillaDifficultyIcons.Length; i++)
        {
            if (i == index)
                GuerrillaDifficultyIcons[i].spriteName = string.Format("ui_icn_exploration_on_0{0}", i + 1);
            else
                GuerrillaDifficultyIcons[i].spriteName = string.Format("ui_icn_exploration_off_0{0}", i + 1);
        }

        for (int i = 0; i < GuerrillaDifficultyButtonSprites.Length; i++)
        {
            if (i == index)
            {
                ButtonSpriteProcedure.SetHighlightedButtonSprite(GuerrillaDifficultyButtonSprites[i]);
            }
            else
            {
                ButtonSpriteProcedure.SetActivatedButtonSprite(GuerrillaDifficultyButtonSprites[i]);
            }
        }
    }

    void ChangeDifficulty(ExplorationSpec spec)
    {
        if (onSpecChanged != null)
            onSpecChanged(spec);
    }

    void TurnOffGuerrillaIcons()
    {
        goldIconOn = false;
        expIconOn = false;
    }

    void TurnOnGoldGuerrillaIcon()
    {
        goldIconOn = true;
    }

    void TurnOnExpGuerrillaIcon()
    {
        expIconOn = true;
    }
}
