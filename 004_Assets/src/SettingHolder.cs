using System.Globalization;
using UnityEngine;

/// <summary>
/// The values of the settings on this device, kept in PlayerPrefs under each setting's name; a
/// setting never stored reads 0.
/// </summary>
public class SettingHolder
{
    public long GetSettingValue(SettingDataLocalStorage.SettingTypes settingType)
    {
        return long.Parse(PlayerPrefs.GetString(settingType.ToString(), "0"), CultureInfo.InvariantCulture);
    }
}
