/// <summary>
/// The resolution setting's value. Global, apart from UnityEngine.Resolution.
/// </summary>
public enum Resolution
{
    Low,
    Normal,
    High,
}
