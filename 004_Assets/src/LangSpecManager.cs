using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// A language table: the texts that specs name, in the game's language (rows as in the string
/// table: a name and its text in each language).
/// </summary>
public class LangSpecManager
{
    private ConstStringDataSpecManager texts;
    private LanguageType language;

    public LangSpecManager(ISpecLoader<ConstStringDataSpec> specLoader, LanguageType language)
    {
        this.texts = new ConstStringDataSpecManager(specLoader);
        this.language = language;
    }

    /// <summary>
    /// The text in the game's language, else in English; null for a name the table lacks.
    /// </summary>
    public string FindByName(string name)
    {
        return texts.GetValue(name, language);
    }
}
