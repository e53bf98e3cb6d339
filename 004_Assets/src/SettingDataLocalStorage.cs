/// <summary>
/// The settings kept on this device.
/// </summary>
public class SettingDataLocalStorage
{
    public enum SettingTypes
    {
        SystemMessage,
    }
}
