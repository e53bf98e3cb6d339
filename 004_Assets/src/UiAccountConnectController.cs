/*
 * Sets up the account-link buttons on a settings panel and forwards their clicks to the Google
 * Play Games and Facebook procedures. Init resets the labels, then appends a connected marker to
 * the button matching the platform the client logged in with. Each click handler passes the
 * button's current label text, including any marker, as the account type text.
 */
using Inn.Network.API.Definitions.Types;
using UnityEngine;

/// <summary>
/// 계정 연동 Controller
/// </summary>
public class UiAccountConnectController : MonoBehaviour
{
    //버튼 설정
    public UILabel SocialButtonLabel;
    public UISprite SocialButtonSprite;
    public UILabel FBButtonLabel;
    public GameObject socialButton;

    /// <summary>
    /// 초기화
    /// </summary>
    public void Init()
    {
        SocialButtonSprite.spriteName = "ui_btn_login_google_normal";
        SocialButtonLabel.text = "Google";
        FBButtonLabel.text = "Facebook";

        // 멀티 플랫폼으로 PC로 서버에 접속중.
        if (PlatformAccountProcedure.Platform == PlatformTypes.GPGS || PlatformAccountProcedure.Platform == PlatformTypes.GameCenter)
        {
            // For GPGS or Game Center the marker is added only when the PrivateID does not contain
            // "local"; Facebook gets it without that check.
            if (GameInstance.Instance.PlayerData.AccountData.PrivateID.Contains("local") == false)
            {
                string temp = this.SocialButtonLabel.text;
                // E.g. "Google" becomes "Google [connected text]"; both GPGS and GameCenter mark
                // this same Google-labelled button.
                this.SocialButtonLabel.text = string.Format("{0} [{1}]", temp, ConstString.UI_AccountConnected);
            }
        }
        else if (PlatformAccountProcedure.Platform == PlatformTypes.Facebook)
        {
            string temp = this.FBButtonLabel.text;
            this.FBButtonLabel.text = string.Format("{0} [{1}]", temp, ConstString.UI_AccountConnected);
        }
    }

    public void OnSocialAccountConnectButtonClicked()
    {
        SocialAccountConnectProcedure.OnSocialAccountConnectButtonClicked(this.SocialButtonLabel.text);
    }

    // Facebook 계정 연결 클릭
    public void OnFBAccountConnectButtonClicked()
    {
        FBAccountConnectProcedure.OnFBAccountConnectButtonClicked(this.FBButtonLabel.text);
    }

    //트위터 계정 연동 버튼 Click
    public void OnTWAccountConnectButtonClicked()
    {
    }
}
