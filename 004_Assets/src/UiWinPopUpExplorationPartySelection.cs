/*
 * Opens a party picker that lists the player's heroes whose OwnerPartyID is 0, plus any hero
 * already in the passed selection. It copies that selection into a working list. Each tap on a
 * filled icon adds or removes one hero, up to five. Confirm closes the window and hands the
 * working list to the callback. The icon at index i always shows heroes[i], and the click handler
 * turns an icon back into a hero through that index.
 */
using System;
using System.Collections.Generic;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// Chooses up to MaxPartyMemberCount heroes for an exploration among the heroes not away: a tap
/// checks or unchecks one, confirm hands the chosen heroes to the callback and closes.
/// </summary>
public class UiWinPopUpExplorationPartySelection : UiWindow
{
    /// <summary>
    /// Caps the picks; with five heroes chosen, a tap on an unchecked hero does nothing.
    /// </summary>
    private const int MaxPartyMemberCount = 5;

    public StandardIconDefaultHolders HeroIconHolders;

    private Action<List<HeroData>> onSelected;
    private List<HeroData> heroes;
    private List<HeroData> selectedHeroes;

    public static UiWinPopUpExplorationPartySelection Create(Action<List<HeroData>> onSelected, ExplorationSpec spec, List<HeroData> selectedHeroes)
    {
        UiWinPopUpExplorationPartySelection window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Exploration/WinPopUpExplorationPartySelection") as UiWinPopUpExplorationPartySelection;
        window.onSelected = onSelected;
        // Copied, so taps change only this window's list, never the caller's list, until confirm
        // hands it back.
        window.selectedHeroes = new List<HeroData>(selectedHeroes);
        // Heroes already in the passed selection are kept even when their OwnerPartyID is not 0,
        // so the player can uncheck them.
        window.heroes = GameInstance.Instance.PlayerData.HeroManager.Heroes.FindAll(hero => hero.OwnerPartyID == 0 || selectedHeroes.Contains(hero));

        // Icons past the hero count are cleared and given no click handler, so a tap on them never
        // reaches OnHeroIconClicked. With 3 heroes and 5 icons, icons 3 and 4 are cleared. Heroes
        // past the icon count are not shown.
        for (int i = 0; i < window.HeroIconHolders.Icons.Count; ++i)
        {
            StandardIconHandler icon = window.HeroIconHolders.Icons[i];
            if (i < window.heroes.Count)
            {
                icon.UpdateFrom(window.heroes[i]);
                icon.CheckControl.SetChecked(window.selectedHeroes.Contains(window.heroes[i]));
                icon.SetClickHandler(window.OnHeroIconClicked);
            }
            else
            {
                icon.ClearAndShowBaseBackgroundImage();
                icon.SetClickHandler(null);
            }
        }

        window.Show();
        return window;
    }

    private void OnHeroIconClicked(StandardIconHandler icon, bool isLongPress)
    {
        // The icon's index matches its hero's index. Only icons below heroes.Count have this
        // handler, so the index is always in range.
        HeroData hero = heroes[HeroIconHolders.Icons.IndexOf(icon)];
        // Remove returns true only when the hero was checked, so a second tap unchecks it.
        if (selectedHeroes.Remove(hero))
        {
            icon.CheckControl.SetChecked(false);
        }
        else if (selectedHeroes.Count < MaxPartyMemberCount)
        {
            selectedHeroes.Add(hero);
            icon.CheckControl.SetChecked(true);
        }
    }

    public void OnConfirmButtonClicked()
    {
        // The window is closed before the callback runs. The callback gets the working list
        // itself, not a copy.
        OnButtonClicked_Base_Close();
        onSelected(selectedHeroes);
    }
}
