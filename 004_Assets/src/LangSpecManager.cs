using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// A language table of names shown in the game (rows as in the string table: a name and its text
/// in each language), read in the game's language.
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
    /// The text of that name, else its English text; null for a name the table lacks.
    /// </summary>
    public string FindByName(string name)
    {
        return this.texts.GetValue(name, this.language);
    }
}
