/// <summary>
/// Groups delegate types as nested members: parameterless callbacks, string and bool getters, and
/// callbacks, checks and handlers taking a HeroData, an ItemInstance or an inventory icon handler.
/// </summary>
public class DelegateDefines
{
	public delegate void VoidDelegate();

	public delegate string StringGetter();

	public delegate bool BoolGetter();

	public delegate void HeroDataFunc(HeroData heroData);

	public delegate string HeroStringGetter(HeroData heroData);

	public delegate bool HeroChecker(HeroData heroData);

	public delegate bool HeroHandler(HeroData heroData);

	public delegate void HeroIconHandlerFunc(InventoryHeroIconHandler iconHandler);

	public delegate void ItemHandler(ItemInstance itemInstance);

	public delegate bool ItemChecker(ItemInstance itemInstance);

	public delegate void ItemIconHandlerFunc(InventoryItemIconHandler iconHandler);
}
