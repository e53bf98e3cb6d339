/*
 * Window that shows the player's user name and, on request, asks the server for a data transfer
 * code, then shows it with a live countdown to its expiry. Create pushes the window prefab, fills
 * the labels and shows it. The issue button's callback starts a coroutine that refreshes the
 * remaining time once per second until the code expires. The copy buttons put the shown ID or code
 * on the clipboard.
 */
using System;
using System.Collections;
using Inn.Network.API.Definitions.PacketInfo;
using gartaVel.Engine.Time;
using UniCommon;
using UnityEngine;

public class UiWinDataTransferCodeIssue : UiWindow
{
	public UILabel TitleLabel;
	public UILabel IDCopyButtonLabel;
	public UILabel CodeCopyButtonLabel;
	public UILabel WarningMessageLabel;
	public UILabel ConfirmLabel;
	public UILabel UserIDText;
	public UILabel TransferCodeText;
	public UILabel ValidityPeriodText;

	private UTCDateTime CodeExpiryDate;

	public static UiWinDataTransferCodeIssue Create()
	{
		var dataTransferCodePage = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/DataTransferLogin/WinDataTransferCodeIssue") as UiWinDataTransferCodeIssue;
		dataTransferCodePage.Init();
		dataTransferCodePage.Show();
		return dataTransferCodePage;
	}

	public void Init()
	{
		TitleLabel.text = ConstString.UI_DataTransferIssueCode;
		IDCopyButtonLabel.text = ConstString.UI_DataTransferCopy;
		CodeCopyButtonLabel.text = ConstString.UI_DataTransferCopy;

		WarningMessageLabel.text = ConstString.UI_DataTransferIssueCodeNoticeMessage + "\n\n" + ConstString.UI_IssueCodeExpiresIn48Hours;
		ConfirmLabel.text = ConstString.UI_DataTransferIssueCode;

		UserIDText.text = GameInstance.Instance.PlayerData.AccountData.UserName;
		TransferCodeText.text = "-";
		ValidityPeriodText.text = "-";
	}

	public void OnIssueButtonClicked()
	{
		GameInstance.Instance.Network.DataTransfer.IssueCode(ret => 
		{
			TransferCodeText.text = ret.Code;
			CodeExpiryDate = ret.ExpiryDate;

			// The countdown starts only when the code has not already expired.
			if(CheckAndShowExpiryDateRemainTime())
			{
				StartCoroutine(ExpiryDateRemainTimeCoroutine());
			}
		});
	}

	private IEnumerator ExpiryDateRemainTimeCoroutine()
	{
		while (true)
		{
			yield return new WaitForSeconds(1.0f);

			if(!CheckAndShowExpiryDateRemainTime())
			{
				yield break;
			}
		}
	}

	private bool CheckAndShowExpiryDateRemainTime()
	{
		// The difference is negative once the expiry has passed, which stops the countdown and
		// resets the text to a dash.
		TimeSpan diff = CodeExpiryDate.Subtract(TimeManager.Now);

		if (diff.TotalSeconds < 0)
		{
			ValidityPeriodText.text = "-";
			return false;
		}

		// Hours come from TotalHours so that spans over a day still show in full, e.g. 1 day 2 h 5
		// m 9 s prints as 26:05:09.
		ValidityPeriodText.text = string.Format(ConstString.UI_DataTransferCodeValidityPeriod, string.Format("{0:00}:{1:00}:{2:00}", (int)diff.TotalHours, diff.Minutes, diff.Seconds));
		return true;
	}

	public void OnCopyUserIDButtonClicked()
	{
		UniPasteBoard.SetClipBoardString(UserIDText.text);
	}


	public void OnCopyCodeButtonClicked()
	{
		// Before a code is issued, this copies the dash placeholder.
		UniPasteBoard.SetClipBoardString(TransferCodeText.text);
	}
}
