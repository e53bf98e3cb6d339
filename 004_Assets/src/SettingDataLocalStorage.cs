using System.Globalization;
using UnityEngine;

/// <summary>
/// The player's settings kept on this device: one PlayerPrefs entry a setting type, so they stay
/// from one start to the next.
/// </summary>
public class SettingDataLocalStorage
{
    public enum SettingTypes
    {
        BGM,
        EffectSound,
        PushNoti,
        Resolution,
        Language,
        LoginType,
        SystemMessage,
    }

    /// <summary>
    /// The account the game signs in with; 0 is this device's own (local) account.
    /// </summary>
    public enum LoginType
    {
        Local,
        Google,
        Facebook,
        Apple,
    }

    /// <summary>
    /// The stored value, or 0 when the setting was never stored.
    /// </summary>
    public long Load(SettingTypes settingType)
    {
        return long.Parse(PlayerPrefs.GetString(GetKey(settingType), "0"), CultureInfo.InvariantCulture);
    }

    public void Save(SettingTypes settingType, long value)
    {
        PlayerPrefs.SetString(GetKey(settingType), value.ToString(CultureInfo.InvariantCulture));
        PlayerPrefs.Save();
    }

    private static string GetKey(SettingTypes settingType)
    {
        return "Setting_" + settingType;
    }
}
