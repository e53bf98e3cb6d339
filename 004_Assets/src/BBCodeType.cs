/// <summary>
/// The colours BBCodeProcedure writes.
/// </summary>
public enum BBCodeType
{
    Orange,
    DarkRed,
}
