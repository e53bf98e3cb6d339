/// <summary>
/// How a standard icon answers a tap; NoClick ignores it.
/// </summary>
public enum StandardIconClickHandler
{
    NoClick,
}
