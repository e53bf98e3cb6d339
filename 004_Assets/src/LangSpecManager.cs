using System.Collections.Generic;
using Inn.Base.Common.Spec;

/// <summary>
/// A table of names (places, items, heroes) in the game's language, in the string table's form.
/// </summary>
public class LangSpecManager
{
    private Dictionary<string, ConstStringDataSpec> specs = new Dictionary<string, ConstStringDataSpec>();

    public LangSpecManager(ISpecLoader<ConstStringDataSpec> specLoader)
    {
        foreach (ConstStringDataSpec spec in specLoader.GetAllSpecList())
        {
            specs[spec.Name] = spec;
        }
    }

    /// <summary>
    /// The text in the game's language, else in English; the id itself when the table lacks it.
    /// </summary>
    public string FindByName(string name)
    {
        ConstStringDataSpec spec;
        string text;
        if (name != null && specs.TryGetValue(name, out spec)
            && (spec.Text.TryGetValue(GameInstance.Instance.Language, out text) || spec.Text.TryGetValue(Inn.Network.API.Definitions.Types.LanguageType.English, out text)))
        {
            return text;
        }
        return name;
    }

    /// <summary>
    /// An item's name: a stacked item is named by its base item alone.
    /// </summary>
    public string FindByName(string name, ItemInstance item)
    {
        return FindByName(name);
    }
}
