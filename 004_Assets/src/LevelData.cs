using System;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// One of the inn's levels (its rooms and floors), as the account's level inventory holds it; the
/// level's spec name names its type.
/// </summary>
public class LevelData
{
    public LevelType LevelType = LevelType.None;
    public int Level;

    public LevelData(LevelInfo levelInfo)
    {
        LevelType levelType;
        if (Enum.TryParse(levelInfo.SpecName, out levelType))
        {
            this.LevelType = levelType;
        }
        this.Level = levelInfo.Level;
    }
}
