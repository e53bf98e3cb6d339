/// <summary>
/// A sound setting's value (BGM, effect sound).
/// </summary>
public enum SoundStates
{
    On,
    Off,
}
