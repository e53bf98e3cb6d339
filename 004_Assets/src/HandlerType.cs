/// <summary>
/// What a standard icon shows: an item from the item table, or an amount of gems, gold or
/// friendship points.
/// </summary>
public enum HandlerType
{
    Consumable,
    Gem,
    Gold,
    FriendshipPoint,
}
