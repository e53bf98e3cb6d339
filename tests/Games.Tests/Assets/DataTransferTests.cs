/*
 * Runs the account-transfer flow end to end against the harness's game server. One device issues a
 * code in the issue window; a second device, selected with harness.UseDevice, types user name and
 * code into the login window; and that device's next start should load the issuing account.
 * Refused attempts must show the matching message and leave the saved local access token file
 * untouched. IssueCode and Confirm step the two windows and wait on the window stack between
 * steps.
 */
using System;
using System.IO;
using System.Linq;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.Types;
using Servers.Game;
using UniCommon;
using Xunit;

namespace Games.Tests.Assets
{
	[Collection("Engine")]
	public class DataTransferTests
	{
		[Fact]
		public void AnIssuedCodeMovesTheAccountToTheOtherDeviceForItsNextStart()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				string accountId = GameInstance.Instance.PlayerData.AccountData.PrivateID;
				UiWinDataTransferCodeIssue issue = IssueCode(harness);
				// The code is valid for 48 hours, so just after issue the period reads 47:59 and
				// some seconds.
				Assert.StartsWith("Valid for 47:59:", issue.ValidityPeriodText.text);
				issue.OnCopyCodeButtonClicked();
				Assert.Equal(issue.TransferCodeText.text, UniPasteBoard.GetClipBoardString());
				issue.OnCopyUserIDButtonClicked();
				Assert.Equal(GameInstance.Instance.PlayerData.AccountData.UserName, UniPasteBoard.GetClipBoardString());

				// The fresh start on device2 gets its own account until the transfer succeeds.
				harness.UseDevice("device2");
				harness.StartGame();
				bool transferred = false;
				UiWinDataTransferLogin login = UiWinDataTransferLogin.Create(PlatformTypes.DEV, () => transferred = true, null);
				Confirm(harness, login, issue.UserIDText.text, issue.TransferCodeText.text);
				harness.RunUntil(() => transferred);
				// The single checkaccount request carries a quoted string that begins with
				// "Local:".
				Assert.StartsWith("\"Local:", harness.GameServer.Received.Single(r => r.Route == "/datatransfer/checkaccount").Content);

				// Only the next start on device2 loads the transferred account, with the issuing
				// account's private id.
				harness.StartGame();
				Assert.Equal(accountId, GameInstance.Instance.PlayerData.AccountData.PrivateID);
			}
		}

		/// <param name="userName">null leaves the field's placeholder, "account" types the issuing account's name.</param>
		/// <param name="code">"issued" types the issued code; "expired" issues one that is already expired;
		/// "refused" has the server refuse for another reason.</param>
		[Theory]
		[InlineData(null, "issued", "UI_DataTransferTypeUserID")]
		[InlineData("account", "", "UI_DataTransferTypeCode")]
		[InlineData("account", "WRONG123", "UI_DataTransferErrorCode")]
		[InlineData("account", "expired", "UI_DataTransferErrorTime")]
		[InlineData("someone", "issued", "UI_DataTransferErrorUserName")]
		[InlineData("account", "refused", "ServerResponseFailed")]
		public void ARefusedTransferShowsItsReasonAndKeepsThisDevicesAccount(string userName, string code, string message)
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// CodeValidity is static server state. Zero makes the code expire as soon as it is
				// issued. The finally block restores 48 hours even if issuing throws, so other
				// cases are not affected.
				DataTransferRoutes.CodeValidity = code == "expired" ? TimeSpan.Zero : TimeSpan.FromHours(48);
				UiWinDataTransferCodeIssue issue;
				try { issue = IssueCode(harness); }
				finally { DataTransferRoutes.CodeValidity = TimeSpan.FromHours(48); }
				if (code == "refused")
					harness.GameServer.Handlers["/datatransfer/transfer"] = (session, content) => throw new GameServerException(ServerFailureType.Unknown);

				harness.UseDevice("device2");
				harness.StartGame();
				// The token saved on device2 is read before the attempt, so the last assertion can
				// prove the device kept its own account.
				string token = File.ReadAllText(GameInstance.Instance.LocalAccountAccessTokenSavePath);
				UiWinDataTransferLogin login = UiWinDataTransferLogin.Create(PlatformTypes.DEV, null, null);
				Confirm(harness, login, userName == "account" ? issue.UserIDText.text : userName,
					code == "issued" || code == "expired" || code == "refused" ? issue.TransferCodeText.text : code);

				harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() is UiWinSimpleNotification);
				var notice = (UiWinSimpleNotification)MainUiConnector.Instance.WindowStack.Peek();
				// The expected text is read by reflection from the ConstString field named in the
				// test data. StartsWith lets the popup append details.
				Assert.StartsWith((string)typeof(ConstString).GetField(message).GetValue(null), notice.MessageLabel.text);
				Assert.Equal(token, File.ReadAllText(GameInstance.Instance.LocalAccountAccessTokenSavePath));
			}
		}

		[Fact]
		public void TheBackKeyCancelsTheLoginAsItsCancelButtonDoesAndThenClosesTheWindowBelow()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UiWindowStack stack = MainUiConnector.Instance.WindowStack;
				UiWindow below = stack.Peek();
				bool canceled = false;
				UiWinDataTransferLogin login = UiWinDataTransferLogin.Create(PlatformTypes.DEV, null, () => canceled = true);
				// The escape key is sent only after the login window reports Open.
				harness.RunUntil(() => login.CurrentState == UiWindow.WindowState.Open);
				GameInstance.Instance.gameObject.SendMessage("OnEscapeKeyPressed");
				// The first escape acts as Cancel: it runs the cancel callback and uncovers the
				// window that was below. The second escape then closes that window as well.
				harness.RunUntil(() => stack.Peek() == below);
				Assert.True(canceled);
				GameInstance.Instance.gameObject.SendMessage("OnEscapeKeyPressed");
				harness.RunUntil(() => stack.Peek() != below);
			}
		}

		static UiWinDataTransferCodeIssue IssueCode(GameHarness harness)
		{
			UiWinDataTransferCodeIssue issue = UiWinDataTransferCodeIssue.Create();
			issue.OnIssueButtonClicked();
			// The code label shows "-" until the server's code arrives.
			harness.RunUntil(() => issue.TransferCodeText.text != "-");
			return issue;
		}

		/// <summary>Types the fields (null leaves one as it is), confirms, and accepts the confirmation popup when one comes.</summary>
		static void Confirm(GameHarness harness, UiWinDataTransferLogin login, string userName, string code)
		{
			if (userName != null)
				login.UserIDText.value = userName;
			login.TransferCodeText.value = code;
			login.OnClicked_Confirm();
			// This waits for another window to open on top of the login. If it is a simple confirm
			// it is accepted; a notification is left for the caller to read.
			harness.RunUntil(() => MainUiConnector.Instance.WindowStack.Peek() != login && MainUiConnector.Instance.WindowStack.Peek().CurrentState == UiWindow.WindowState.Open);
			if (MainUiConnector.Instance.WindowStack.Peek() is UiWinSimpleConfirm confirm)
				confirm.OnButtonClicked_OK();
		}
	}
}
