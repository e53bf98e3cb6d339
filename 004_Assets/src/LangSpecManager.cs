using Inn.Base.Common.Spec;

/// <summary>
/// A table of names (places, items, heroes) in the game's language, in the string table's form.
/// </summary>
public class LangSpecManager
{
    private ConstStringDataSpecManager texts;

    public LangSpecManager(ISpecLoader<ConstStringDataSpec> specLoader)
    {
        this.texts = new ConstStringDataSpecManager(specLoader);
    }

    /// <summary>
    /// The text in the game's language, else in English; the id itself when the table lacks it.
    /// </summary>
    public string FindByName(string name)
    {
        if (name == null)
        {
            return null;
        }
        return this.texts.GetValue(name, GameInstance.Instance.Language) ?? name;
    }

    /// <summary>
    /// An item's name: a stacked item is named by its base item alone.
    /// </summary>
    public string FindByName(string name, ItemInstance item)
    {
        return FindByName(name);
    }
}
