/*
 * Handles a click on the Facebook link button. If the locally saved login type is already
 * Facebook, it hands off to the disconnect procedure instead of linking. Otherwise it gets a
 * Facebook user id, logging in first with read permissions when no session exists, and passes that
 * id to FBAccountConnect. FBAccountConnect packs the platform and id into an
 * AccountLinkRequestInfo plus a "Platform:id" string, then delegates to
 * AccountConnectProcedure.AccountConnect with the Facebook login type. Each failure path shows the
 * same cannot-login notification and sends nothing: SDK not initialized, login cancelled or
 * without a token, or logged in with no current token.
 */
using UnityEngine;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Facebook.Unity;
using System.Collections.Generic;

public static class FBAccountConnectProcedure
{
    /// <summary>
    /// FB 계정 연동 버튼 Click
    /// </summary>
    /// <param name="accountTypeText">계정 연동 타입</param>
    public static void OnFBAccountConnectButtonClicked(string accountTypeText)
    {
        PlatformTypes targetPlatform = PlatformTypes.Facebook;

        long savedLoginType = GameInstance.Instance.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.LoginType);
        // The saved login type acts as a toggle: pressing the button while already logged in
        // through Facebook disconnects instead of linking. The return keeps the link flow from
        // running.
        if (savedLoginType == (long)SettingDataLocalStorage.LoginType.Facebook)
        {
            AccountDisconnectProcedure.DisconnectSNSAndLoginLocally(accountTypeText);
            return;
        }

        string accessToken = string.Empty;

        if (FB.IsInitialized == true)
        {
            if (FB.IsLoggedIn == false)
            {
                var permissionList = new List<string>() { "public_profile", "email", "user_friends" };
                // The login result arrives later in this callback, so the link request is sent
                // from inside it rather than after this method returns.
                FB.LogInWithReadPermissions(permissionList, result =>
                {
                    if (result != null &&
                        !result.Cancelled &&
                        result.AccessToken != null)
                    {
                        // The value passed on as the access token is the token's UserId, the same
                        // field read on the already-logged-in path below.
                        accessToken = result.AccessToken.UserId;
                        FBAccountConnect(targetPlatform, accessToken, accountTypeText);
                    }
                    else
                    {
                        UiWinSimpleNotification.CreateA1(ConstString.UI_CannotLoginSocialAccount);
                        return;
                    }
                });
            }
            else if (AccessToken.CurrentAccessToken != null)
            {
                // Already logged in with a current token: link right away without showing the
                // login dialog.
                accessToken = AccessToken.CurrentAccessToken.UserId;
                FBAccountConnect(targetPlatform, accessToken, accountTypeText);
            }
            else
            {
                UiWinSimpleNotification.CreateA1(ConstString.UI_CannotLoginSocialAccount);
                return;
            }
        }
        else
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_CannotLoginSocialAccount);
            return;
        }
    }

    private static void FBAccountConnect(PlatformTypes targetPlatform, string accessToken, string accountTypeText)
    {
        AccountLinkRequestInfo info = new AccountLinkRequestInfo
        {
            PlatformType = targetPlatform,
            AccessToken = accessToken
        };
        // The enum name is joined to the id with a colon, e.g. Facebook and id 123 give
        // "Facebook:123".
        string linkInfo = string.Format("{0}:{1}", targetPlatform.ToString(), accessToken);
        AccountConnectProcedure.AccountConnect(linkInfo, accountTypeText, info, SettingDataLocalStorage.LoginType.Facebook);
    }
}
