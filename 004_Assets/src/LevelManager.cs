/*
 * Rebuilds the player's level list from the server's level inventory on each Set. A null inventory
 * leaves the list empty, and levels are looked up by type.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The inn's levels of the player.
/// </summary>
public class LevelManager
{
    public List<LevelData> Levels = new List<LevelData>();

    public void Set(Dictionary<string, LevelInfo> levelInventory)
    {
        this.Levels.Clear();
        if (levelInventory == null)
        {
            return;
        }
        foreach (LevelInfo levelInfo in levelInventory.Values)
        {
            this.Levels.Add(new LevelData(levelInfo));
        }
    }

    public LevelData FindLevel(LevelType levelType)
    {
        // Gives the first matching level, or null. Spec names that fail to parse all read as
        // LevelType.None.
        return this.Levels.Find(level => level.LevelType == levelType);
    }
}
