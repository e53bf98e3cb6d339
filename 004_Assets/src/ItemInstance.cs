using Inn.Network.API.Definitions.Types;

/// <summary>
/// An item the player owns: its base item, options and grade, as the server's ItemInfo gives them.
/// </summary>
public class ItemInstance
{
    public int BaseItemIndex;
    public int[] Options;
    public float[] OptionValues;
    public ItemInnerGrade InnerGrade;
    public string SuperGrandSlammerName;

    /// <summary>
    /// The rarity of its base item.
    /// </summary>
    public Rarity ItemRarity
    {
        get { return GameInstance.Instance.ItemGenSpec.FindBaseSpec(this.BaseItemIndex).Rarity; }
    }
}
