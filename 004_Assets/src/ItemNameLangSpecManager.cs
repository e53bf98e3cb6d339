using Inn.Base.Common.Spec;

/// <summary>
/// The item names table: the rows of the string table's shape, by the base item's UiNameId.
/// </summary>
public class ItemNameLangSpecManager : ConstStringDataSpecManager
{
    public ItemNameLangSpecManager(ISpecLoader<ConstStringDataSpec> specLoader) : base(specLoader)
    {
    }

    /// <summary>
    /// The item's name in the game's language.
    /// </summary>
    public string FindByName(string uiNameId, ItemInstance itemInstance)
    {
        return FindByName(uiNameId);
    }
}
