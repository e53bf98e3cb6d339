using System.Collections.Generic;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// Fills reward icons with what drop sets can give.
/// </summary>
public static class RewardIconProcedure
{
    /// <summary>
    /// One icon per item of the drop sets (Item1 to Item5 that are set), with its count, in order;
    /// the icons left over are cleared.
    /// </summary>
    public static void InitIconsWithDropSets(StandardIconDefaultHolders holders, List<ItemDropSetSpec> dropSets)
    {
        int iconIndex = 0;
        foreach (ItemDropSetSpec dropSet in dropSets)
        {
            int[] items = { dropSet.Item1, dropSet.Item2, dropSet.Item3, dropSet.Item4, dropSet.Item5 };
            int[] counts = { dropSet.Item1Count, dropSet.Item2Count, dropSet.Item3Count, dropSet.Item4Count, dropSet.Item5Count };
            for (int i = 0; i < items.Length && iconIndex < holders.Icons.Count; ++i)
            {
                if (items[i] != 0)
                {
                    holders.Icons[iconIndex++].UpdateFrom(GameInstance.Instance.ItemGenSpec.FindBaseSpec(items[i]), counts[i]);
                }
            }
        }
        for (; iconIndex < holders.Icons.Count; ++iconIndex)
        {
            holders.Icons[iconIndex].ClearAndShowBaseBackgroundImage();
        }
    }
}
