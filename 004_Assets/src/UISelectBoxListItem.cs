/*
 * Fills one row of a selection box with an icon and a text label, taken from an item, from a cost
 * type with an amount, or from plain text. It also toggles a selected mark. The item overload
 * looks up the misc-item base spec for the item's rarity. It shows the item's name only when the
 * player holds at least one of that spec; otherwise it writes the empty-item text in red. A null
 * item hides the icon and shows the ads text instead.
 */
using Inn.Network.API.Definitions.ItemGen;
using UnityEngine;

public class UISelectBoxListItem : MonoBehaviour
{
    public StandardIconDefaultHolder IconHolder;
    public UILabel TextLabel;
    public GameObject SelectedIcon;

    public void Init(ItemInstance targetItem)
    {
        if (targetItem != null)
        {
            // The spec depends only on the item's rarity, so items of equal rarity share one spec
            // and one inventory count.
            ItemGenBaseSpec data = GameInstance.Instance.ItemGenSpec.FindBaseSpec(ItemSubCategory.Misc, targetItem.ItemRarity);
            IconHolder.IconType = HandlerType.Consumable;
            IconHolder.Icon.SetClickHandlerType(StandardIconClickHandler.NoClick);
            IconHolder.Icon.UpdateFrom(data, true);
            
            if (GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(data.UniqueIndex) >= 1)
            {
                TextLabel.text = GameInstance.Instance.ItemNameLangSpec.FindByName(data.UiNameId, targetItem);
            }
            else
            {
                TextLabel.text = ConstString.UI_Bedroom_EmptyUsableItem;
                // Only this branch sets the color; the other paths leave whatever color the label
                // already has.
                TextLabel.color = new Color(1f, 0f, 0f);
            }
        }
        else
        {
            IconHolder.Icon.gameObject.SetActive(false);
            TextLabel.text = ConstString.UI_ShowAdsForRebirth;
        }
    }

    public void Init(Inn.Network.API.Definitions.Types.CostType type, int cost)
    {
        // Each case puts the amount into its icon and into its format string, with clicks turned
        // off. A cost type with no case leaves the icon and text unchanged.
        switch(type)
        {
            case Inn.Network.API.Definitions.Types.CostType.Gem:
                IconHolder.IconType = HandlerType.Gem;
                IconHolder.Icon.SetClickHandlerType(StandardIconClickHandler.NoClick);
                IconHolder.Icon.OtherItemIconControl.UpdateFromGem(cost);
                TextLabel.text = string.Format(ConstString.UI_SelectUseGems, cost);
                break;
            case Inn.Network.API.Definitions.Types.CostType.Gold:
                IconHolder.IconType = HandlerType.Gold;
                IconHolder.Icon.SetClickHandlerType(StandardIconClickHandler.NoClick);
                IconHolder.Icon.OtherItemIconControl.UpdateFromGold(cost);
                TextLabel.text = string.Format(ConstString.UI_SelectUseGold, cost);
                break;
            case Inn.Network.API.Definitions.Types.CostType.FriendshipPoint:
                IconHolder.IconType = HandlerType.FriendshipPoint;
                IconHolder.Icon.SetClickHandlerType(StandardIconClickHandler.NoClick);
                IconHolder.Icon.OtherItemIconControl.UpdateFromFriendshipPoint(cost);
                TextLabel.text = string.Format(ConstString.UI_SelectUseFriendshipPoints, cost);
                break;
        }
    }

    /// <summary>
    /// Sets only the text; the icon keeps whatever state it already had.
    /// </summary>
    public void InitFromString(string text)
    {
        TextLabel.text = text;
    }

    public void SetSelectedIcon()
    {
        SelectedIcon.SetActive(true);
    }

    public void ResetSelectedIcon()
    {
        SelectedIcon.SetActive(false);
    }
}
