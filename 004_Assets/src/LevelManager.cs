using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The inn's floors, as the inn's level system builds them.
/// </summary>
public class LevelManager
{
    private List<LevelData> levels = new List<LevelData>();

    /// <summary>
    /// The floor of that type, or null while the inn has none.
    /// </summary>
    public LevelData FindLevel(LevelType levelType)
    {
        return this.levels.Find(level => level.Type == levelType);
    }
}
