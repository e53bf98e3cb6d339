using System;
using Inn.Network.API.Definitions.ItemGen;
using UnityEngine;

/// <summary>
/// The icon the screens show for an item or an amount: a background frame, the item's sprite and
/// count, or the gem/gold/friendship point part, a check mark, and a tap that is passed on with its
/// long-press flag.
/// </summary>
public class StandardIconHandler : MonoBehaviour
{
    public const string PrefabPath = "UI2/Common/StandardIcon";
    private const string BaseBackgroundSpriteName = "Icon_Blank";

    public UISprite BackgroundSprite;
    public UISprite IconSprite;
    public UILabel CountLabel;
    public StandardIconCheckControl CheckControl;
    public OtherItemIconControl OtherItemIconControl;
    public ClickOnDragViewHandler ButtonClickHandler;

    private HandlerType iconType;
    private bool isNoClick;
    private Action<StandardIconHandler, bool> clickHandler;

    public bool IsButtonColorActive { get; private set; }

    /// <summary>
    /// A new icon from its prefab, placed under parent.
    /// </summary>
    public static StandardIconHandler CreateIconObjectUnder(GameObject parent)
    {
        StandardIconHandler icon = CommonProcedure.CreateInstance<StandardIconHandler>(PrefabPath);
        CommonProcedure.SetParent(parent, icon.gameObject);
        return icon;
    }

    void Awake()
    {
        IsButtonColorActive = true;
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

    public void SetClickHandler(Action<StandardIconHandler, bool> clickHandler)
    {
        this.clickHandler = clickHandler;
    }

    public void SetClickHandlerType(StandardIconClickHandler type)
    {
        isNoClick = type == StandardIconClickHandler.NoClick;
    }

    public void UpdateFrom(ItemGenBaseSpec baseSpec)
    {
        UpdateFrom(baseSpec, false);
    }

    /// <summary>
    /// Shows the item's sprite; with showOwnedCount, also how many of it the player has. The parts of
    /// the icon's type are shown again, as a cleared icon has them hidden.
    /// </summary>
    public void UpdateFrom(ItemGenBaseSpec baseSpec, bool showOwnedCount)
    {
        SetIconType(iconType);
        IconSprite.spriteName = baseSpec.IconName;
        CountLabel.text = showOwnedCount
            ? GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(baseSpec.UniqueIndex).ToString()
            : string.Empty;
    }

    public void ClearAndShowBaseBackgroundImage()
    {
        BackgroundSprite.gameObject.SetActive(true);
        BackgroundSprite.spriteName = BaseBackgroundSpriteName;
        IconSprite.spriteName = string.Empty;
        CountLabel.text = string.Empty;
        CheckControl.SetChecked(false);
    }

    /// <summary>
    /// Leaves only the background frame shown.
    /// </summary>
    public void HideAllContentsToMakeInvisibleIcon()
    {
        IconSprite.gameObject.SetActive(false);
        CountLabel.gameObject.SetActive(false);
        OtherItemIconControl.gameObject.SetActive(false);
        CheckControl.SetChecked(false);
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
}
