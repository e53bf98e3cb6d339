/// <summary>
/// The midnight push notification setting's value.
/// </summary>
public enum PushNotiStates
{
    Off,
    On,
}
