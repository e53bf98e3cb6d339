/*
 * Uses the same toggle-then-link flow as the Facebook procedure, but for Google Play Games. A
 * saved Google login type triggers a local disconnect. Otherwise the player is authenticated
 * through Unity's Social API if needed, and the Play Games user id is sent to
 * AccountConnectProcedure.AccountConnect under the GPGS platform and Google login type.
 * SocialAccountConnect drops the request when the id is the empty string.
 */
using UnityEngine;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Facebook.Unity;

public static class SocialAccountConnectProcedure
{
    /// <summary>
    /// 소셜 계정 연결 버튼 클릭
    /// </summary>
    /// <param name="accountTypeText"></param>
    public static void OnSocialAccountConnectButtonClicked(string accountTypeText)
    {
        PlatformTypes targetPlatform = PlatformTypes.GPGS;
        SettingDataLocalStorage.LoginType logInType = SettingDataLocalStorage.LoginType.Google;

        long savedLoginType = GameInstance.Instance.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.LoginType);
        if (savedLoginType == (long)logInType)
        {
            AccountDisconnectProcedure.DisconnectSNSAndLoginLocally(accountTypeText);
            return;
        }
        string accessToken = string.Empty;


        // 처음 연결 시 : 무조건 로그인
        if (!Social.localUser.authenticated)
        {
            // Authentication finishes in this callback; on failure nothing happens and no
            // notification is shown. The extra authenticated check lets linking go ahead when the
            // user is authenticated even though success is false.
            Social.localUser.Authenticate((bool success) =>
            {
                if (success || Social.localUser.authenticated)
                {

                    accessToken = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
                    SocialAccountConnect(targetPlatform, accessToken, accountTypeText, logInType);
                }
            });
        }
        else
        {
            accessToken = GooglePlayGames.PlayGamesPlatform.Instance.GetUserId();
            SocialAccountConnect(targetPlatform, accessToken, accountTypeText, logInType);
        }
    }

    private static void SocialAccountConnect(PlatformTypes targetPlatform, string accessToken, string accountTypeText, SettingDataLocalStorage.LoginType logInType)
    {
        // Only an id equal to string.Empty stops the request here, and it stops silently.
        if (accessToken == string.Empty)
        {
            return;
        }

        AccountLinkRequestInfo info = new AccountLinkRequestInfo
        {
            PlatformType = targetPlatform,
            AccessToken = accessToken
        };
        // Builds e.g. "GPGS:abc" from the enum name and the user id.
        string linkInfo = string.Format("{0}:{1}", targetPlatform.ToString(), accessToken);
        AccountConnectProcedure.AccountConnect(linkInfo, accountTypeText, info, logInType);
    }
}
