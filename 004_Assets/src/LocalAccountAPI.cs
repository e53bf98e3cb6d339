using System;
using System.IO;
using System.Text;

/// <summary>
/// The access token of the account kept on this device (no platform sign-in).
/// </summary>
public static class LocalAccountAPI
{
    /// <summary>
    /// This device's token: the saved one, else a new one (marked "local" for a local account),
    /// which is saved once its account exists.
    /// </summary>
    public static string GenAccessToken(bool isLocalAccount)
    {
        string path = GameInstance.Instance.LocalAccountAccessTokenSavePath;
        if (File.Exists(path))
        {
            return File.ReadAllText(path, Encoding.UTF8).Trim();
        }
        return (isLocalAccount ? "local_" : "") + Guid.NewGuid().ToString("N");
    }

    public static void SaveAccessToken(string accessToken)
    {
        File.WriteAllText(GameInstance.Instance.LocalAccountAccessTokenSavePath, accessToken, Encoding.UTF8);
    }
}
