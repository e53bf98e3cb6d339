using System;
using Inn.Network.API.Definitions.ItemGen;
using UnityEngine;

/// <summary>
/// The square icon of an item or a hero. A tap calls the click handler with false, a press held
/// LongPressSeconds or longer with true.
/// </summary>
public class StandardIconHandler : MonoBehaviour
{
    private const string BaseBackgroundSpriteName = "ui_icon_base_bg";
    private const float LongPressSeconds = 0.5f;

    public UISprite IconSprite;
    public UILabel InfoLabel;
    public StandardIconFader Fader;
    public StandardIconCheckControl CheckControl;

    /// <summary>
    /// The item shown, or null when the icon shows a hero or nothing.
    /// </summary>
    public ItemInstance TargetItemData { get; private set; }

    private Action<StandardIconHandler, bool> clickHandler;
    private float pressedTime;
    private bool isLongPress;

    private void Awake()
    {
        Fader.Hide();
        CheckControl.SetChecked(false);
    }

    public void ClearAndShowBaseBackgroundImage()
    {
        TargetItemData = null;
        IconSprite.spriteName = BaseBackgroundSpriteName;
        InfoLabel.text = string.Empty;
        Fader.Hide();
    }

    /// <summary>
    /// The hero's face (its unique name) and level.
    /// </summary>
    public void UpdateFrom(HeroData hero)
    {
        TargetItemData = null;
        IconSprite.spriteName = hero.UniqueName;
        InfoLabel.text = "Lv." + hero.CurrentLevel;
        Fader.Hide();
    }

    /// <summary>
    /// The item's icon and how many.
    /// </summary>
    public void UpdateFrom(ItemGenBaseSpec spec, int count)
    {
        TargetItemData = new ItemInstance(spec, count);
        IconSprite.spriteName = spec.IconName;
        InfoLabel.text = count.ToString();
        Fader.Hide();
    }

    /// <summary>
    /// Null: taps do nothing.
    /// </summary>
    public void SetClickHandler(Action<StandardIconHandler, bool> handler)
    {
        clickHandler = handler;
    }

    private void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            pressedTime = Time.realtimeSinceStartup;
        }
        else
        {
            isLongPress = Time.realtimeSinceStartup - pressedTime >= LongPressSeconds;
        }
    }

    private void OnClick()
    {
        if (clickHandler != null)
        {
            clickHandler(this, isLongPress);
        }
        isLongPress = false;
    }
}
