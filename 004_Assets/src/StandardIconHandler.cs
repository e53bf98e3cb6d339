using System;
using Inn.Network.API.Definitions.ItemGen;
using UnityEngine;

/// <summary>
/// The square icon the screens show for a hero, an item or an amount: a background frame, the
/// sprite with a level or count, or the gem/gold/friendship point part, a check mark and a fader.
/// A tap calls the click handler with false, a press held LongPressSeconds or longer with true.
/// </summary>
public class StandardIconHandler : MonoBehaviour
{
    public const string PrefabPath = "UI2/Common/StandardIcon";
    private const string BaseBackgroundSpriteName = "Icon_Blank";
    private const float LongPressSeconds = 0.5f;

    public UISprite BackgroundSprite;
    public UISprite IconSprite;
    public UILabel InfoLabel;
    public UILabel CountLabel;
    public StandardIconFader Fader;
    public StandardIconCheckControl CheckControl;
    public MiscItemIconControl MiscItemIconControl;
    public OtherItemIconControl OtherItemIconControl;
    public ClickOnDragViewHandler ButtonClickHandler;

    private HandlerType iconType;
    private bool isNoClick;
    private Action<StandardIconHandler, bool> clickHandler;
    private float pressedTime;
    private bool isLongPress;

    public bool IsButtonColorActive { get; private set; }

    /// <summary>
    /// The item shown, or null when the icon shows a hero or nothing.
    /// </summary>
    public ItemInstance TargetItemData { get; private set; }

    /// <summary>
    /// A new icon from its prefab, placed under parent.
    /// </summary>
    public static StandardIconHandler CreateIconObjectUnder(GameObject parent)
    {
        StandardIconHandler icon = CommonProcedure.CreateInstance<StandardIconHandler>(PrefabPath);
        CommonProcedure.SetParent(parent, icon.gameObject);
        return icon;
    }

    private void Awake()
    {
        IsButtonColorActive = true;
        Fader.Hide();
        CheckControl.SetChecked(false);
        ButtonClickHandler.OnClickedEvent += OnButtonClicked;
    }

    private void OnButtonClicked(GameObject button, bool isLongPress)
    {
        if (!isNoClick && clickHandler != null)
        {
            clickHandler(this, isLongPress);
        }
    }

    /// <summary>
    /// An item shows its own sprite and count; the other types show the amount part instead.
    /// </summary>
    public void SetIconType(HandlerType type)
    {
        iconType = type;
        IconSprite.gameObject.SetActive(type == HandlerType.Consumable);
        CountLabel.gameObject.SetActive(type == HandlerType.Consumable);
        OtherItemIconControl.gameObject.SetActive(type != HandlerType.Consumable);
    }

    public void SetClickHandlerType(StandardIconClickHandler type)
    {
        isNoClick = type == StandardIconClickHandler.NoClick;
    }

    /// <summary>
    /// Null: taps do nothing.
    /// </summary>
    public void SetClickHandler(Action<StandardIconHandler, bool> handler)
    {
        clickHandler = handler;
    }

    /// <summary>
    /// Leaves only the background frame shown.
    /// </summary>
    public void HideAllContentsToMakeInvisibleIcon()
    {
        ShowContents(false);
        OtherItemIconControl.gameObject.SetActive(false);
        CheckControl.SetChecked(false);
    }

    private void ShowContents(bool show)
    {
        IconSprite.gameObject.SetActive(show);
        InfoLabel.gameObject.SetActive(show);
        CountLabel.gameObject.SetActive(show);
        MiscItemIconControl.gameObject.SetActive(show);
    }

    public void ClearAndShowBaseBackgroundImage()
    {
        ShowContents(true);
        TargetItemData = null;
        BackgroundSprite.gameObject.SetActive(true);
        BackgroundSprite.spriteName = BaseBackgroundSpriteName;
        IconSprite.spriteName = BaseBackgroundSpriteName;
        InfoLabel.text = string.Empty;
        CountLabel.text = string.Empty;
        CheckControl.SetChecked(false);
        Fader.Hide();
    }

    /// <summary>
    /// The hero's face (its unique name) and level.
    /// </summary>
    public void UpdateFrom(HeroData hero)
    {
        ShowContents(true);
        TargetItemData = null;
        IconSprite.spriteName = hero.UniqueName;
        InfoLabel.text = "Lv." + hero.CurrentLevel;
        Fader.Hide();
    }

    /// <summary>
    /// The item's picture with an empty count.
    /// </summary>
    public void UpdateFrom(ItemGenBaseSpec spec)
    {
        UpdateFrom(spec, 0);
        InfoLabel.text = string.Empty;
        MiscItemIconControl.CountLabel.text = string.Empty;
    }

    /// <summary>
    /// The item's picture; with showOwnedCount, also how many of it the player has.
    /// </summary>
    public void UpdateFrom(ItemGenBaseSpec spec, bool showOwnedCount)
    {
        UpdateFrom(spec);
        SetIconType(iconType);
        CountLabel.text = showOwnedCount
            ? GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(spec.UniqueIndex).ToString()
            : string.Empty;
    }

    /// <summary>
    /// The item's icon and how many.
    /// </summary>
    public void UpdateFrom(ItemGenBaseSpec spec, int count)
    {
        ShowContents(true);
        TargetItemData = new ItemInstance(spec, count);
        IconSprite.spriteName = spec.IconName;
        InfoLabel.text = count.ToString();
        Fader.Hide();
    }

    public void SetButtonColorForActive()
    {
        IsButtonColorActive = true;
        IconSprite.color = Color.white;
    }

    public void SetButtonColorForUnactive()
    {
        IsButtonColorActive = false;
        IconSprite.color = Color.gray;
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
        OnButtonClicked(gameObject, isLongPress);
        isLongPress = false;
    }
}
