/// <summary>
/// The background music pieces.
/// </summary>
public enum BGMType
{
    Tavern,
}
