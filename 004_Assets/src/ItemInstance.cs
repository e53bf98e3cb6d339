using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;

/// <summary>
/// An item the player can hold: its base item and how many are stacked; Pack gives the server's form.
/// </summary>
public class ItemInstance
{
    public ItemGenBaseSpec BaseSpec;
    public int StackCount;

    public ItemInstance(ItemGenBaseSpec baseSpec, int stackCount)
    {
        this.BaseSpec = baseSpec;
        this.StackCount = stackCount;
    }

    public int BaseItemIndex
    {
        get { return this.BaseSpec.UniqueIndex; }
    }

    public ItemInfo Pack()
    {
        ItemInfo info = new ItemInfo();
        info.BaseItemIndex = this.BaseItemIndex;
        info.StackCount = this.StackCount;
        return info;
    }
}
