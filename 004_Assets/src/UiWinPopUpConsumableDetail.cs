/// <summary>
/// A consumable item's name, count and what it does.
/// </summary>
public class UiWinPopUpConsumableDetail : UiWindow
{
    public UILabel NameLabel;
    public UILabel CountLabel;
    public UILabel DescriptionLabel;

    /// <summary>
    /// Fills the labels after PushWindow and before Show: the name through the item's UiNameId, the
    /// count as the bare stack number, and the description from the item's base spec.
    /// </summary>
    public static UiWinPopUpConsumableDetail Create(ItemInstance item)
    {
        UiWinPopUpConsumableDetail window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Inventory/WinPopUpConsumableDetail") as UiWinPopUpConsumableDetail;
        window.NameLabel.text = GameInstance.Instance.ItemNameLangSpec.FindByName(item.BaseSpec.UiNameId, item);
        window.CountLabel.text = item.StackCount.ToString();
        window.DescriptionLabel.text = HelpItemStringMaker.HelpItemDescription(item.BaseSpec, false);
        window.Show();
        return window;
    }
}
