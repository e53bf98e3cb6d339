using gartaVel.Engine.Serialize;
using UnityEngine;

/// <summary>
/// The server addresses, read from the settings file Resources/ClientSettings.
/// </summary>
public class ClientSettings
{
    public const string SettingsPath = "ClientSettings";

    public string GameServerUrl;
    public string ChatServerUrl;
    public string PatchServerUrl;

    public static ClientSettings Load()
    {
        return JsonSerializer.Deserialize<ClientSettings>(Resources.Load<TextAsset>(SettingsPath).text);
    }
}
