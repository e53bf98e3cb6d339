using System;
using System.IO;
using System.Text;

/// <summary>
/// The access token of the account kept on this device (no platform sign-in).
/// </summary>
public static class LocalAccountAPI
{
    /// <summary>
    /// A new token when asked for one or when none is saved; else the saved one.
    /// </summary>
    public static string GenAccessToken(bool createNew)
    {
        string path = GameInstance.Instance.LocalAccountAccessTokenSavePath;
        if (createNew || File.Exists(path) == false)
        {
            return Guid.NewGuid().ToString("N");
        }
        return File.ReadAllText(path, Encoding.UTF8).Trim();
    }

    public static void SaveAccessToken(string accessToken)
    {
        File.WriteAllText(GameInstance.Instance.LocalAccountAccessTokenSavePath, accessToken, Encoding.UTF8);
    }
}
