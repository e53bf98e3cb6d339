using System.Collections.Generic;
using System.Text.RegularExpressions;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// Masks the words of the swear word table (SharedConstants.SpecName_SwearWordSpec) in a text,
/// whatever their case.
/// </summary>
public class SwearFilter
{
    private List<Regex> words = new List<Regex>();

    public SwearFilter(ISpecLoader<SwearWordSpec> specLoader)
    {
        foreach (SwearWordSpec spec in specLoader.GetAllSpecList())
        {
            this.words.Add(new Regex(Regex.Escape(spec.Word), RegexOptions.IgnoreCase));
        }
    }

    /// <summary>
    /// The text with each swear word replaced by as many asterisks.
    /// </summary>
    public string Replace(string text)
    {
        foreach (Regex word in this.words)
        {
            text = word.Replace(text, match => new string('*', match.Length));
        }
        return text;
    }
}
