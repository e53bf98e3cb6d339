using System.Globalization;
using UnityEngine;

/// <summary>
/// The device's settings, kept in PlayerPrefs under the setting's name; 0 until one is set.
/// </summary>
public class SettingHolder
{
    public long GetSettingValue(SettingDataLocalStorage.SettingTypes type)
    {
        return long.Parse(PlayerPrefs.GetString(type.ToString(), "0"), CultureInfo.InvariantCulture);
    }

    public void SetSettingValue(SettingDataLocalStorage.SettingTypes type, long value)
    {
        PlayerPrefs.SetString(type.ToString(), value.ToString(CultureInfo.InvariantCulture));
    }
}
