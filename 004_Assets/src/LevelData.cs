using Inn.Network.API.Definitions.Types;

/// <summary>
/// One floor of the inn.
/// </summary>
public class LevelData
{
    public LevelType Type;
}
