/// <summary>
/// NGUI BBCode colours: "[" + GetBBCode(type) + "]text[-]".
/// </summary>
public static class BBCodeProcedure
{
    public static string GetBBCode(BBCodeType type)
    {
        switch (type)
        {
            case BBCodeType.Blue:
                return "3c8cff";
            default:
                return "ffffff";
        }
    }
}
