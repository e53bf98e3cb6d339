/*
 * Keeps one total count per base item index. The totals are rebuilt from the account's misc
 * inventory and lowered by RemoveMiscItem.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The player's stacked (misc) items: counts by base item index.
/// </summary>
public class ItemInventoryData
{
    private Dictionary<int, int> miscItemCounts = new Dictionary<int, int>();

    public void Set(Dictionary<string, ItemInfo> miscItemInventory)
    {
        this.miscItemCounts.Clear();
        if (miscItemInventory == null)
        {
            return;
        }
        foreach (ItemInfo itemInfo in miscItemInventory.Values)
        {
            // Entries sharing a base index add up: stacks of 3 and 4 of index 5 give a total of 7.
            this.miscItemCounts[itemInfo.BaseItemIndex] = this.GetMiscItemTotalCount(itemInfo.BaseItemIndex) + itemInfo.StackCount;
        }
    }

    public int GetMiscItemTotalCount(int baseItemIndex)
    {
        int count;
        return this.miscItemCounts.TryGetValue(baseItemIndex, out count) ? count : 0;
    }

    public void RemoveMiscItem(int baseItemIndex, int count)
    {
        // An index not yet held counts as 0 before the subtraction; removing 3 from a total of 7
        // leaves 4.
        this.miscItemCounts[baseItemIndex] = this.GetMiscItemTotalCount(baseItemIndex) - count;
    }
}
