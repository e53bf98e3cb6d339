using System.IO;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The account this device signs in with: leaving it (log out) and deleting it, each followed by a
/// restart into a new login.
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
        GameInstance.Instance.Network.Account.Reset(LocalAccountAPI.GenAccessToken(false), Platform, delegate ()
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
