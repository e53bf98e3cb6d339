/// <summary>
/// The settings kept on this device: which setting, and the login a device last signed in with.
/// </summary>
public class SettingDataLocalStorage
{
    public enum SettingTypes
    {
        LoginType,
    }

    /// <summary>
    /// Local (0) is a device signed in to no platform, the value a logout stores.
    /// </summary>
    public enum LoginType
    {
        Local,
        Google,
        Apple,
        Facebook,
    }
}
