using System;
using Inn.Network.API.Definitions.PlatformAccounts;
using UnityEngine;

/// <summary>
/// Sign-in to the device's platform account (Google Play Games, Game Center).
/// </summary>
public static class PlatformAccountProcedure
{
    /// <summary>
    /// Signs the platform user in and gives the account's info; nothing is given when the sign-in
    /// fails.
    /// </summary>
    public static void TryLoginAndGetPlatformAccountInfo(Action<PlatformAccountInfo> onLoggedIn)
    {
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                onLoggedIn(new PlatformAccountInfo { AccessToken = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId() });
            }
        });
    }
}
