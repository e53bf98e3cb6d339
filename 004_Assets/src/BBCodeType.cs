/// <summary>
/// The text colours BBCodeProcedure writes.
/// </summary>
public enum BBCodeType
{
    Orange,
    DarkRed,
    Yellow,
    SkyBlue,
    Blue,
}
