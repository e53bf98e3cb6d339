/// <summary>
/// What a screen holding inventory hero icons answers: whether an icon may be tapped, and what a tap
/// or long press on it does.
/// </summary>
public interface InventoryHeroIconClickHandlerInterface
{
    bool CanClickHeroButton(InventoryHeroIconHandler iconHandler);

    void OnHeroClicked(InventoryHeroIconHandler iconHandler, bool isLongPress);
}
