using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// One row of the string table (SharedConstants.SpecName_ConstStringDataSpec_Data): a ConstString
/// field name and its text in each language.
/// </summary>
public class ConstStringDataSpec
{
    public string Name;
    public Dictionary<LanguageType, string> Text = new Dictionary<LanguageType, string>();
}
