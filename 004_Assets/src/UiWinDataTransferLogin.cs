/*
 * Window where the player enters a user ID and a transfer code to move account data onto this
 * device. Create pushes the window, stores the platform type and callbacks, binds escape to cancel
 * when a cancel callback is given, fills the labels and shows it. Confirm checks both inputs and
 * builds an identifier for the current login from the stored login type. It then asks the server
 * whether an account already uses that identifier, and a confirm popup sends the transfer when
 * accepted. Success or cancel hides the window, clears the escape binding and calls the matching
 * callback.
 */
using System;
using Facebook.Unity;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.PlatformAccounts;
using Inn.Network.API.Definitions.Types;
using UniCommon;
using UnityEngine;

public class UiWinDataTransferLogin : UiWindow
{
	public UILabel TitleLabel;
    public UILabel WarningMessageLabel;
    public UILabel ConfirmLabel;
	public UILabel CancelLabel;
	public UIInput UserIDText;
	public UIInput TransferCodeText;

	private Action onSuccess;
	private Action onCanceled;
	private PlatformTypes platformType;

	/// <summary>
	/// onFailed is called when the window is cancelled; when it is given, the escape key cancels the
	/// window as the cancel button does, and the key's binding is reset when the window closes.
	/// </summary>
	public static UiWinDataTransferLogin Create(PlatformTypes platformType, Action onSuccess, Action onFailed)
	{
		var dataTransferPage = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/DataTransferLogin/WinDataTransferLogin") as UiWinDataTransferLogin;
		dataTransferPage.platformType = platformType;
		dataTransferPage.onSuccess = onSuccess;
		dataTransferPage.onCanceled = onFailed;
		if (onFailed != null)
		{
			ExternalInputController.Instance.SetEscapeKeyEvent(dataTransferPage.OnClicked_Cancle);
		}
		dataTransferPage.Init();
		dataTransferPage.Show();
		return dataTransferPage;
	}

	public void Init()
	{
		TitleLabel.text = ConstString.UI_DataTransferLogin;
		// The inputs start filled with prompt text, which is why HasEmptyID and HasEmptyCode treat
		// that text as empty.
		UserIDText.value = ConstString.UI_DataTransferUserID;
		TransferCodeText.value = ConstString.UI_DataTransferCode;

		ConfirmLabel.text = ConstString.Confirm;
		CancelLabel.text = ConstString.Cancel;

        WarningMessageLabel.text = ConstString.UI_DataTransfer_WarningMsg + "\n\n" + ConstString.UI_IssueCodeExpiresIn48Hours;
	}

	public void OnClicked_Confirm()
	{
		if (HasEmptyID())
		{
			UiWinSimpleNotification.CreateA1(ConstString.UI_DataTransferTypeUserID);
		}
		else if (HasEmptyCode())
		{
			UiWinSimpleNotification.CreateA1(ConstString.UI_DataTransferTypeCode);
		}
		else
		{
			CheckCode();
		}
	}

	private bool HasEmptyID()
	{
		if (UserIDText.value == string.Empty || UserIDText.value == ConstString.UI_DataTransferUserID)
			return true;

		return false;
	}

	private bool HasEmptyCode()
	{
		if (TransferCodeText.value == string.Empty || TransferCodeText.value == ConstString.UI_DataTransferCode)
			return true;

		return false;
	}

	private void CheckCode()
	{
		// The stored setting is cast through int to the login type enum.
		SettingDataLocalStorage.LoginType loginType = (SettingDataLocalStorage.LoginType)(int)GameInstance.Instance.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.LoginType);
		PlatformTypes defaultPlatformType = PlatformTypes.Local;// 생성할 때 쓰던 것.

		switch (loginType)
		{
			case SettingDataLocalStorage.LoginType.Google:
			case SettingDataLocalStorage.LoginType.Apple:
				// Google and Apple logins fetch the platform account and use its access token, but
				// send it with the Local platform prefix.
				PlatformAccountProcedure.TryLoginAndGetPlatformAccountInfo((accountInfo) =>
				{ 
					DataTransfer(defaultPlatformType, accountInfo.AccessToken);
				});
				break;
			case SettingDataLocalStorage.LoginType.Facebook:
				if(!string.IsNullOrEmpty(AccessToken.CurrentAccessToken.UserId))
				{
					// 엑세스토큰은 변하므로 fb 로그인할 때 발급되는 id 를 식별자로 사용한다.
					DataTransfer(PlatformTypes.FaceBook, AccessToken.CurrentAccessToken.UserId);
				}
				else
				{
					// With no Facebook user ID, a fresh local token serves as the identifier, the
					// same as the default case.
					DataTransfer(defaultPlatformType, LocalAccountAPI.GenAccessToken(true));
				}
				break;
			default:
				DataTransfer(defaultPlatformType, LocalAccountAPI.GenAccessToken(true));
				break;
		}
	}

	private void DataTransfer(PlatformTypes platform, string currentAccessToken)
	{
		// A new token for the transferred account is made whatever identifier is used for the
		// lookup.
		string newAccessToken = LocalAccountAPI.GenAccessToken(true);

		DataTransferRequestInfo req = new DataTransferRequestInfo();
		req.UserName = UserIDText.value;
		req.Code = TransferCodeText.value;
		req.AccessToken = newAccessToken;
		// The request's platform comes from the field set in Create, not from the platform
		// parameter.
		req.PlatformType = platformType;

		string prefixedId = currentAccessToken;
		// For any platform but None, the lookup ID becomes "platform:token"; e.g. FaceBook with
		// user ID 123 gives "FaceBook:123".
		if (platform != PlatformTypes.None)
		{
			prefixedId = string.Format("{0}:{1}", platform, currentAccessToken);
		}
		GameInstance.Instance.Network.DataTransfer.CheckAccountExists(prefixedId, response =>
		{
            // 이미 연결된 계정이 있을 때.
			if (response != string.Empty)
			{
				string warningMsg = ConstString.UI_DataTransferConfirmMsg_SNS;
				// local 로그인 했었다면 오버라이드라서 별도로 한다.
				if (currentAccessToken.Contains("local"))
				{
					warningMsg = ConstString.UI_DataTransferConfirmMsg_Overwrite;
				}

				UiWinSimpleConfirm.CreateLogoutPopup(warningMsg,
													 () => GameInstance.Instance.Network.DataTransfer.TransferData(req, OnTransferSuccess, OnTransferFailed));
			}
			// 연결된 계정이 없을 때.
			else
            {
                UiWinSimpleConfirm.CreateB1(ConstString.UI_DataTransferConfirmMsg,
                                                     () => GameInstance.Instance.Network.DataTransfer.TransferData(req, OnTransferSuccess, OnTransferFailed));
            }
		});
	}
	
	private void OnTransferSuccess()
	{
		Hide();

		// Escape is reset only here and on cancel, so after a failed transfer the window stays
		// open with escape still bound.
		ExternalInputController.Instance.ResetEscapeKeyEvent();
        
		if (onSuccess != null)
		{
			onSuccess();
		}
	}

	/// <summary>
	/// NONE is returned only for the three known errors, which the user is told about here; any
	/// other failure returns RunDefaultFailover.
	/// </summary>
	private FailoverActions OnTransferFailed(ServerFailureType failureType)
	{
		// For the three known errors the user gets a message and NONE is returned; any other
		// failure returns RunDefaultFailover.
		if (failureType == ServerFailureType.AccountName_Mismatch)
		{
			UiWinSimpleNotification.CreateA1(ConstString.UI_DataTransferErrorUserName);
		}
		else if (failureType == ServerFailureType.DataTransfer_Code_Not_Exist)
		{
			UiWinSimpleNotification.CreateA1(ConstString.UI_DataTransferErrorCode);
		}
		else if (failureType == ServerFailureType.DataTransfer_Code_Expired)
		{
			UiWinSimpleNotification.CreateA1(ConstString.UI_DataTransferErrorTime);
		}
		else
		{
			return FailoverActions.RunDefaultFailover;
		}

		return FailoverActions.NONE;
	}
	
	 
	public void OnClicked_Cancle()
	{
		Hide();
		ExternalInputController.Instance.ResetEscapeKeyEvent();
		if (onCanceled != null)
		{
			onCanceled();
		}
	}
}
