/// <summary>
/// The player's settings, as the screens read and change them.
/// </summary>
public class SettingHolder
{
    private SettingDataLocalStorage localStorage = new SettingDataLocalStorage();

    public long GetSettingValue(SettingDataLocalStorage.SettingTypes settingType)
    {
        return this.localStorage.Load(settingType);
    }

    public void SetSettingValue(SettingDataLocalStorage.SettingTypes settingType, long value)
    {
        this.localStorage.Save(settingType, value);
    }
}
