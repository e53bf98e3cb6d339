using System.Collections.Generic;

/// <summary>
/// Colours a label's text with NGUI's BBCode: [rrggbb]text[-].
/// </summary>
public static class BBCodeProcedure
{
    private static readonly Dictionary<BBCodeType, string> colors = new Dictionary<BBCodeType, string>
    {
        { BBCodeType.Orange, "ffa500" },
        { BBCodeType.Yellow, "ffff00" },
        { BBCodeType.SkyBlue, "87ceeb" },
    };

    public static string SetBBCode(BBCodeType type, string text)
    {
        return string.Format("[{0}]{1}[-]", colors[type], text);
    }
}
