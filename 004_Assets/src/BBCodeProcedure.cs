/// <summary>
/// NGUI BBCode: text in a colour, as a label shows it.
/// </summary>
public static class BBCodeProcedure
{
    /// <summary>
    /// Wraps text as "[rrggbb]text[-]"; for example, Orange with "Hi" gives "[ff8c00]Hi[-]", and
    /// the closing [-] returns the label to its earlier colour.
    /// </summary>
    public static string SetBBCode(BBCodeType bbCodeType, string text)
    {
        return string.Format("[{0}]{1}[-]", GetBBCode(bbCodeType), text);
    }

    public static string GetBBCode(BBCodeType bbCodeType)
    {
        switch (bbCodeType)
        {
            case BBCodeType.Orange:
                return "ff8c00";
            case BBCodeType.DarkRed:
                return "8b0000";
            case BBCodeType.Yellow:
                return "ffff00";
            case BBCodeType.SkyBlue:
                return "87ceeb";
            case BBCodeType.Blue:
                return "3c8cff";
            // Any type without its own case, including values added to BBCodeType later, is
            // written white.
            default:
                return "ffffff";
        }
    }
}
