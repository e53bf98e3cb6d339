/// <summary>
/// The text colours the screens write into labels as NGUI BBCode.
/// </summary>
public enum BBCodeType
{
    Blue,
}
