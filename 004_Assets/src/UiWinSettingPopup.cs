/*
 * Builds the settings popup: Create pushes the window prefab onto the main window stack, Init
 * fills it, then Show displays it. Init sets the labels from string constants and account data,
 * and initializes each child setting controller. The other public methods are button callbacks
 * that open confirmation popups, other windows or external pages, copy to the clipboard, or call
 * the customer enquiry SDK. The label, controller and GameObject fields are set outside this code.
 */
using System;
using System.IO;
using System.Text;
using hk.com.funtown;
using Inn.Network.API.Definitions.Types;
using UniCommon;
using UnityEngine;

public class UiWinSettingPopup : UiWindow
{
	public static UiWinSettingPopup Create()
	{
		// The cast uses "as", so if the pushed window is not a UiWinSettingPopup the result is
		// null and the Init call throws.
		UiWinSettingPopup uiWinSettingPopup = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Setting/WinSettingPopup") as UiWinSettingPopup;
		uiWinSettingPopup.Init();
		uiWinSettingPopup.Show();
		return uiWinSettingPopup;
	}

	public void Init()
	{
		this.TitleLabel.text = ConstString.EnvironmentSetting;
		this.SubTitleLabel.text = ConstString.UI_Info;
		this.DataTransferCodeButtonLabel.text = ConstString.UI_DataTransferIssueCode;
		this.LogoutButtonLabel.text = ConstString.Logout;
		this.DeleteButtonLabel.text = ConstString.AccountDelete;
		// The forum, iOS forum and policy labels, like JPNButtonControl below, are null-checked
		// and may be left unassigned. Every other field used in Init must be assigned, or Init
		// throws.
		if (this.ForumButtonLabel != null)
		{
			this.ForumButtonLabel.text = ConstString.OfficialForum;
		}
		if (this.ForumButtonLabelForIOS != null)
		{
			this.ForumButtonLabelForIOS.text = ConstString.OfficialForum;
		}
		if (this.ViewPolicyButtonLabel != null)
		{
			this.ViewPolicyButtonLabel.text = ConstString.UI_PolicyButton;
		}
		this.AccountIDTitleLabel.text = "Private ID";
		this.AccountIDLabel.text = GameInstance.Instance.PlayerData.AccountData.PrivateID;
		this.AccountIDWarningLabel.text = BBCodeProcedure.SetBBCode(BBCodeType.Orange, ConstString.UI_PrivateIDNoticeMsg);
		this.AccountConnectSubTitleLabel.text = ConstString.UI_AccountConnectSubTitle;
		this.EffectSoundController.Init();
		this.BGMController.Init();
		this.PushController.Init();
		this.ResolutonController.Init();
		this.AccountConnectController.Init();
		this.AccountCopyButtonLabel.text = ConstString.UI_DataTransferCopy;
		// The language fields hold contact texts: LanguageSettingButtonTitle shows the contact-us
		// text and LanguageButtonTitle the online customer service text, matching
		// OnButtonClicked_LanguageChange, which opens the customer enquiry.
		this.LanguageSettingButtonTitle.text = ConstString.ContactUs;
		this.LanguageButtonTitle.text = ConstString.OnlineCustomerService;
		if (this.JPNButtonControl != null)
		{
			this.JPNButtonControl.Init();
		}
		// Shows the data transfer button and the Android forum button and hides the iOS one;
		// DisableDataTransferCodeButton applies the opposite states.
		this.EnableDataTransferCodeButton();
		this.UserIDTitleLabel.text = "User ID";
		this.UserIDLabel.text = GameInstance.Instance.PlayerData.AccountData.UserID.ToString();
	}

	private void EnableDataTransferCodeButton()
	{
		this.DataTransferButton.SetActive(true);
		this.ForumButtonForAndroid.SetActive(true);
		this.ForumButtonForIOS.SetActive(false);
	}

	private void DisableDataTransferCodeButton()
	{
		this.DataTransferButton.SetActive(false);
		this.ForumButtonForAndroid.SetActive(false);
		this.ForumButtonForIOS.SetActive(true);
	}

	public void OnLogoutButtonClicked()
	{
		UiWinSimpleConfirm uiWinSimpleConfirm = UiWinSimpleConfirm.CreateLogoutPopup(ConstString.UI_LogoutWarningMsg, delegate()
		{
			// Writes login type 0 to the local settings before the logout-with-restart call, so
			// the value is stored before the restart begins.
			GameInstance.Instance.GlobalObjects.SettingHolder.SetSettingValue(SettingDataLocalStorage.SettingTypes.LoginType, 0L);
			PlatformAccountProcedure.ShowPopupAndLogOutWithRestart();
		}, null);
		uiWinSimpleConfirm.SetMessageColor(Color.white);
	}

	public void OnDeleteButtonClicked()
	{
		string message = BBCodeProcedure.SetBBCode(BBCodeType.DarkRed, ConstString.UI_QuestionForResetAccount);
		// The account is deleted only if the player confirms the dark-red warning.
		UiWinSimpleConfirm.CreateB1(message, delegate()
		{
			PlatformAccountProcedure.DeleteAccount();
		});
	}

	private string TryLoadLocalAccessToken()
	{
		// Returns null when no token file exists. Otherwise it returns only the first line of the
		// file, trimmed of surrounding whitespace.
		if (File.Exists(GameInstance.Instance.LocalAccountAccessTokenSavePath))
		{
			using (StreamReader streamReader = new StreamReader(GameInstance.Instance.LocalAccountAccessTokenSavePath, Encoding.UTF8))
			{
				return streamReader.ReadLine().Trim();
			}
		}
		return null;
	}

	public void OnForumButtonClicked()
	{
		LanguageType accountLang = GameInstance.Instance.PlayerData.AccountData.AccountLang;
		// Korean accounts open one community page; every other language value opens the other.
		if (accountLang == LanguageType.KOR)
		{
			Application.OpenURL("http://forum.example/community/");
		}
		else
		{
			Application.OpenURL("https://social.example/community-page/");
		}
	}

	public void OnDataTransferCodeIssueButtonClicked()
	{
		UiWinDataTransferCodeIssue.Create();
	}

	public void OnClose()
	{
		base.OnButtonClicked_Base_Close();
	}

	public void OnButtonClicked_LanguageChange()
	{
		FuntownSDKUnity.OpenFuntownCustomerEnquiry();
	}

	public void OnCopyAccountIDButton()
	{
		// Copies the same PrivateID that Init shows in AccountIDLabel.
		UniPasteBoard.SetClipBoardString(GameInstance.Instance.PlayerData.AccountData.PrivateID);
	}

	public void OnViewPolicyButtonClicked()
	{
		UiWinPolicyAgreement.CreateViewOnly();
	}

	public UILabel TitleLabel;

	public UILabel SubTitleLabel;

	public UILabel DataTransferCodeButtonLabel;

	public UILabel ForumButtonLabel;

	public UILabel ForumButtonLabelForIOS;

	public UILabel ViewPolicyButtonLabel;

	public UILabel LogoutButtonLabel;

	public UILabel DeleteButtonLabel;

	public UILabel AccountIDTitleLabel;

	public UILabel AccountIDLabel;

	public UILabel AccountIDWarningLabel;

	public UILabel AccountCopyButtonLabel;

	public UILabel UserIDTitleLabel;

	public UILabel UserIDLabel;

	public UiEffectSoundSetting EffectSoundController;

	public UiBGMSetting BGMController;

	public UiPushNotifySetting PushController;

	public UiResolutionSetting ResolutonController;

	public UILabel LanguageButtonTitle;

	public UILabel LanguageSettingButtonTitle;

	public UILabel AccountConnectSubTitleLabel;

	public UiAccountConnectController AccountConnectController;

	public UiWinSettingPopupJPNControl JPNButtonControl;

	/// <summary>
	/// Only one of the two forum buttons is active at a time. EnableDataTransferCodeButton and
	/// DisableDataTransferCodeButton switch them together with DataTransferButton.
	/// </summary>
	public GameObject ForumButtonForIOS;

	public GameObject ForumButtonForAndroid;

	public GameObject DataTransferButton;
}
