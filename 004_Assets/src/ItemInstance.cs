using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// An item the player owns or can hold: its base item, how many are stacked, and its options and
/// grade as the server's ItemInfo gives them; Pack gives the server's form.
/// </summary>
public class ItemInstance
{
    public int BaseItemIndex;
    public int StackCount;
    public int[] Options;
    public float[] OptionValues;
    public ItemInnerGrade InnerGrade;
    public string SuperGrandSlammerName;

    public ItemInstance()
    {
    }

    public ItemInstance(ItemGenBaseSpec baseSpec, int stackCount)
    {
        this.BaseItemIndex = baseSpec.UniqueIndex;
        this.StackCount = stackCount;
    }

    public ItemGenBaseSpec BaseSpec
    {
        get { return GameInstance.Instance.ItemGenSpec.FindBaseSpec(this.BaseItemIndex); }
    }

    /// <summary>
    /// The rarity of its base item.
    /// </summary>
    public Rarity ItemRarity
    {
        get { return this.BaseSpec.Rarity; }
    }

    public ItemInfo Pack()
    {
        ItemInfo info = new ItemInfo();
        info.BaseItemIndex = this.BaseItemIndex;
        info.StackCount = this.StackCount;
        return info;
    }
}
