using System;
using System.IO;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PlatformAccounts;
using Inn.Network.API.Definitions.Types;
using UnityEngine;

/// <summary>
/// The account this device signs in with: the platform sign-in (Google Play Games, Game Center),
/// and leaving the account (log out) or deleting it, each followed by a restart into a new login.
/// </summary>
public static class PlatformAccountProcedure
{
    /// <summary>
    /// The platform account service this device signs in through. There is none here, so the
    /// game signs in with the device's own account (DEV).
    /// </summary>
    public static PlatformTypes Platform
    {
        get { return PlatformTypes.DEV; }
    }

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

    /// <summary>
    /// Forgets the device's access token and tells the player; on OK the game restarts, and the new
    /// start makes and signs in a new account.
    /// </summary>
    public static void ShowPopupAndLogOutWithRestart()
    {
        LogOut();
        UiWinSimpleNotification.CreateA1(ConstString.UI_LogoutAccountCompleteMsg, GameInstance.RestartMainScene);
    }

    /// <summary>
    /// Asks the server to reset (delete) the account; once done, logs out with a restart as above.
    /// </summary>
    public static void DeleteAccount()
    {
        GameInstance.Instance.Network.Account.Reset(LocalAccountAPI.GenAccessToken(true), Platform, delegate ()
        {
            LogOut();
            UiWinSimpleNotification.CreateA1(ConstString.UI_ResetAccountCompleteMsg, GameInstance.RestartMainScene);
        }, delegate (ServerFailureType failureType)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_ResetAccountFailedMsg);
            return FailoverActions.NONE;
        });
    }

    private static void LogOut()
    {
        File.Delete(GameInstance.Instance.LocalAccountAccessTokenSavePath);
    }
}
