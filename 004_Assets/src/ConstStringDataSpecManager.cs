using System.Collections.Generic;
using System.Reflection;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The string table: looks texts up by name and language, and fills the fields of ConstString of
/// the same names.
/// </summary>
public class ConstStringDataSpecManager
{
    private Dictionary<string, ConstStringDataSpec> specs = new Dictionary<string, ConstStringDataSpec>();

    public ConstStringDataSpecManager(ISpecLoader<ConstStringDataSpec> specLoader)
    {
        foreach (ConstStringDataSpec spec in specLoader.GetAllSpecList())
        {
            specs[spec.Name] = spec;
        }
    }

    /// <summary>
    /// The text in that language, else in English; null for a name the table lacks.
    /// </summary>
    public string GetValue(string name, LanguageType language)
    {
        ConstStringDataSpec spec;
        if (specs.TryGetValue(name, out spec) == false)
        {
            return null;
        }
        string text;
        if (spec.Text.TryGetValue(language, out text) || spec.Text.TryGetValue(LanguageType.English, out text))
        {
            return text;
        }
        return null;
    }

    /// <summary>
    /// The text in the game's language.
    /// </summary>
    public string FindByName(string name)
    {
        return GetValue(name, GameInstance.Instance.Language);
    }

    /// <summary>
    /// Sets each ConstString field that the table names to its text in that language.
    /// </summary>
    public void FillConstString(LanguageType language)
    {
        foreach (FieldInfo field in typeof(ConstString).GetFields(BindingFlags.Public | BindingFlags.Static))
        {
            string text = GetValue(field.Name, language);
            if (text != null)
            {
                field.SetValue(null, text);
            }
        }
    }
}
