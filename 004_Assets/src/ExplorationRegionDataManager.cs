/*
 * Holds the indices of unlocked exploration regions taken from account info. LoadFromServer must
 * run first, because the list is assigned only there, and unlocking adds to that same list object.
 */
using Inn.Network.API.Definitions.PacketInfo;
using System.Collections.Generic;

public class ExplorationRegionDataManager
{
    private List<int> unlockedExplorationRegions;

    public ExplorationRegionDataManager()
    {

    }

    public void LoadFromServer(AccountInfo info)
    {
        unlockedExplorationRegions = info.UnlockedExplorationRegions;
    }

    public void UnlockRegion(int index)
    {
        // An index already present is left alone, so the list holds no duplicates.
        if (unlockedExplorationRegions.Contains(index))
            return;

        unlockedExplorationRegions.Add(index);
    }

    public bool IsUnlocked(int index)
    {
        return unlockedExplorationRegions.Contains(index);
    }
}
