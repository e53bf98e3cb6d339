/*
 * Drives the settings popups of a started game through a GameHarness and checks what each choice
 * does: sound, push, resolution and language, the account buttons, logout and delete, the Japanese
 * purchase info, and account linking. Each test starts the game and opens a popup with its Create
 * method. It then calls the button handlers directly and reads the sound managers, the settings
 * stored in the SettingHolder, the requests the game server received, or the window on top of the
 * UI stack. Where a choice restarts the game, the test saves the old GameInstance before pressing
 * OK and waits for a different, initialized one, so the static accessors then read the new
 * instance.
 */
using System.IO;
using System.Linq;
using hk.com.funtown;
using Inn.Network.API.Definitions.Types;
using UniCommon;
using UnityEngine;
using Xunit;

namespace Games.Tests.Assets
{
	/// <summary>
	/// Tests in the Engine collection never run in parallel with each other. These tests need that
	/// because they share the GameInstance and MainUiConnector singletons and global Unity state
	/// such as the frame rate and screen size.
	/// </summary>
	[Collection("Engine")]
	public class SettingTests
	{
		/// <summary>
		/// The stack is read on each access rather than cached, so after a restart it returns the
		/// window stack of the new game instance.
		/// </summary>
		static UiWindowStack Stack
		{
			get { return MainUiConnector.Instance.WindowStack; }
		}

		/// <summary>
		/// Like Stack, this is looked up on every access, so a restart points it at the new
		/// instance's setting holder.
		/// </summary>
		static SettingHolder Holder
		{
			get { return GameInstance.Instance.GlobalObjects.SettingHolder; }
		}

		/// <summary>Runs frames until RestartMainScene's new start has logged in.</summary>
		static void RunUntilRestarted(GameHarness harness, GameInstance old)
		{
			// Comparing against the instance saved before OK tells the new start from the old one,
			// and IsInitialized then shows that the new start has finished.
			harness.RunUntil(() => GameInstance.Instance != old && GameInitializer.IsInitialized);
		}

		[Fact]
		public void ThePopupShowsTheAccountAndTheSoundChoicesDriveTheSoundAndSurviveARestart()
		{
			using (var harness = new GameHarness())
			{
				// StartGame brings the game to a logged-in state with background music playing,
				// which the first assertions rely on.
				harness.StartGame();
				AccountData account = GameInstance.Instance.PlayerData.AccountData;
				UiWinSettingPopup popup = UiWinSettingPopup.Create();
				Assert.Equal(account.PrivateID, popup.AccountIDLabel.text);
				Assert.Equal(account.UserID.ToString(), popup.UserIDLabel.text);
				Assert.True(GameInstance.Instance.SoundControl.bgmManager.IsPlaying);

				// Turning both off stops the background music and sets the inn level volume to
				// zero.
				popup.BGMController.SoundOFFClicked();
				popup.EffectSoundController.SoundOFFClicked();
				Assert.False(GameInstance.Instance.SoundControl.bgmManager.IsPlaying);
				Assert.Equal(0f, GameInstance.Instance.SoundControl.innLevelManager.Volume);

				// A second StartGame restarts the game, so what follows shows the off choices were
				// stored: the dungeon volume starts at zero, and the new popup shows both OFF
				// buttons with the selected sprite.
				harness.StartGame();
				Assert.Equal(0f, GameInstance.Instance.SoundControl.dungeonLevelManager.Volume);
				popup = UiWinSettingPopup.Create();
				Assert.Equal("ui_img_button_divideh", popup.BGMController.OFFSprite.spriteName);
				Assert.Equal("ui_img_button_divideh", popup.EffectSoundController.OFFSprite.spriteName);
				Assert.False(GameInstance.Instance.SoundControl.bgmManager.IsPlaying);

				// Turning both back on resumes the music and sets the effect volume to 1.
				popup.BGMController.SoundONClicked();
				popup.EffectSoundController.SoundONClicked();
				Assert.True(GameInstance.Instance.SoundControl.bgmManager.IsPlaying);
				Assert.Equal(1f, GameInstance.Instance.SoundControl.dungeonLevelManager.Volume);
			}
		}

		[Fact]
		public void PushChoicesReachTheServerAndResolutionChoicesAreStoredAndApplied()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UiWinSettingPopup popup = UiWinSettingPopup.Create();
				// Clicking on and then off, plus the send from Init, makes three requests, so the
				// wait counts three before the bodies are compared in order.
				popup.PushController.PushONClicked();
				popup.PushController.PushOFFClicked();
				harness.RunUntil(() => harness.GameServer.Received.Count(r => r.Route == "/account/updatemidnightpush") == 3);
				// The popup's Init sends the stored choice (off) first.
				Assert.Equal(new[] { "false", "true", "false" }, harness.GameServer.Received.Where(r => r.Route == "/account/updatemidnightpush").Select(r => r.Content));

				// High resolution stores Resolution.High and sets 60 frames per second with
				// vertical sync off.
				popup.ResolutonController.HighResolutionClicked();
				Assert.Equal((long)Resolution.High, Holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.Resolution));
				Assert.Equal((60, 0), (Application.targetFrameRate, QualitySettings.vSyncCount));
				// The width under High serves as the full width. Low must halve it with integer
				// division, for example 1080 to 540, and set 30 frames per second with a vsync
				// count of 2.
				int fullWidth = Screen.width;
				popup.ResolutonController.LowResolutionClicked();
				Assert.Equal((long)Resolution.Low, Holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.Resolution));
				Assert.Equal((30, 2, fullWidth / 2), (Application.targetFrameRate, QualitySettings.vSyncCount, Screen.width));
			}
		}

		[Fact]
		public void TheLanguagePopupMarksTheRunningLanguageAndAnotherChoiceIsStoredAndAsksToRestartIntoIt()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UiWinLanguageSettingPopup popup = UiWinLanguageSettingPopup.Create();
				UiLanguageSetting setting = popup.LanguageController;
				// Init marks the running language (English): no restart is asked.
				Assert.Equal(("Settings", "Language", "ui_img_button_divide", "ui_img_button_divide_off"),
					(popup.TitleLabel.text, setting.TitleLabel.text, setting.LanguageSprites[0].spriteName, setting.LanguageSprites[1].spriteName));
				// The language popup is still on top, which shows that no restart notice was
				// pushed for the running language.
				Assert.Same(popup, Stack.Peek());

				// Choosing another language stores it at once but applies it only after a restart,
				// offered through the notice pushed on top.
				setting.OnButtonClicked_Korean();
				Assert.Equal((long)LanguageType.Korean, Holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.Language));
				var notice = (UiWinSimpleNotification)Stack.Peek();
				Assert.Equal("언어를 바꾸려면 게임을 다시 시작하세요.", notice.MessageLabel.text);
				// The instance is saved before OK so that RunUntilRestarted can tell the new
				// instance from this one.
				GameInstance old = GameInstance.Instance;
				notice.OnButtonClicked_OK();
				RunUntilRestarted(harness, old);
				// After the restart, both the instance language and ConstString, refilled from the
				// Korean row of the string table, are Korean.
				Assert.Equal(LanguageType.Korean, GameInstance.Instance.Language);
				Assert.Equal("손님", ConstString.Guest);
			}
		}

		[Fact]
		public void TheButtonsCopyTheIdOpenTheForumOfTheAccountsLanguageAndThePolicy()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				AccountData account = GameInstance.Instance.PlayerData.AccountData;
				UiWinSettingPopup popup = UiWinSettingPopup.Create();
				// Copying puts the private ID, not the numeric user ID, on the clipboard.
				popup.OnCopyAccountIDButton();
				Assert.Equal(account.PrivateID, UniPasteBoard.GetClipBoardString());

				// The forum address follows the account's AccountLang field, not the running
				// language, so changing it between clicks opens two different pages. OpenedURLs
				// records each opened address in order.
				account.AccountLang = LanguageType.Korean;
				popup.OnForumButtonClicked();
				Assert.Equal("http://forum.example/community/", Application.OpenedURLs.Last());
				account.AccountLang = LanguageType.Japanese;
				popup.OnForumButtonClicked();
				Assert.Equal("https://social.example/community-page/", Application.OpenedURLs.Last());

				// This handler calls OpenFuntownCustomerEnquiry on the SDK class, which records
				// each call in Calls, so the last entry names the call made.
				popup.OnButtonClicked_LanguageChange();
				Assert.Equal("OpenFuntownCustomerEnquiry", FuntownSDKUnity.Calls.Last());

				// The optional labels may be absent from the prefab.
				popup.ForumButtonLabel = popup.ForumButtonLabelForIOS = popup.ViewPolicyButtonLabel = null;
				// Init runs again with these fields null to check that it copes with a prefab that
				// lacks them.
				popup.JPNButtonControl = null;
				popup.Init();

				// Opened from settings, the policy window shows the terms for reading only, with
				// its agree button hidden.
				popup.OnViewPolicyButtonClicked();
				var policy = (UiWinPolicyAgreement)Stack.Peek();
				Assert.Equal(ConstString.UI_PolicyTerm, policy.PolicyTermLabel.text);
				Assert.False(policy.AgreeButton.activeSelf);
			}
		}

		[Fact]
		public void LogoutAsksAndOnOkRestartsIntoANewLogin()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				string privateId = GameInstance.Instance.PlayerData.AccountData.PrivateID;
				UiWinSettingPopup popup = UiWinSettingPopup.Create();
				// Cancel closes the confirm without logging out.
				popup.OnLogoutButtonClicked();
				((UiWinSimpleConfirm)Stack.Peek()).OnButtonClicked_Cancel();
				// Half a second of frames lets any delayed logout step run before the test checks
				// that the saved access token file is still there.
				harness.Frames(0.5);
				Assert.True(File.Exists(GameInstance.Instance.LocalAccountAccessTokenSavePath));

				// OK deletes the token file at once, before the notice that follows is answered.
				popup.OnLogoutButtonClicked();
				((UiWinSimpleConfirm)Stack.Peek()).OnButtonClicked_OK();
				Assert.False(File.Exists(GameInstance.Instance.LocalAccountAccessTokenSavePath));
				// With no saved token, the restarted game signs in as a new account, so its
				// private ID differs and the old settings popup is gone from the stack.
				GameInstance old = GameInstance.Instance;
				((UiWinSimpleNotification)Stack.Peek()).OnButtonClicked_OK();
				RunUntilRestarted(harness, old);
				Assert.NotEqual(privateId, GameInstance.Instance.PlayerData.AccountData.PrivateID);
				Assert.Null(Stack.FindWindow<UiWinSettingPopup>());
			}
		}

		[Fact]
		public void DeleteAsksAndOnOkResetsTheAccountOnTheServerAndRestarts()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				// The token is read before deleting because the reset request must carry it.
				string accessToken = File.ReadAllText(GameInstance.Instance.LocalAccountAccessTokenSavePath);
				UiWinSettingPopup popup = UiWinSettingPopup.Create();
				// Cancel must send no reset request.
				popup.OnDeleteButtonClicked();
				((UiWinSimpleConfirm)Stack.Peek()).OnButtonClicked_Cancel();
				harness.Frames(0.5);
				Assert.DoesNotContain(harness.GameServer.Received, r => r.Route == "/account/resetaccount");

				popup.OnDeleteButtonClicked();
				((UiWinSimpleConfirm)Stack.Peek()).OnButtonClicked_OK();
				// The completion notice appears only after the server answers, so the test waits
				// for it before checking the single reset request.
				harness.RunUntil(() => Stack.Peek() is UiWinSimpleNotification);
				Assert.Contains(accessToken, harness.GameServer.Received.Single(r => r.Route == "/account/resetaccount").Content);
				Assert.Equal(ConstString.UI_ResetAccountCompleteMsg, ((UiWinSimpleNotification)Stack.Peek()).MessageLabel.text);

				GameInstance old = GameInstance.Instance;
				((UiWinSimpleNotification)Stack.Peek()).OnButtonClicked_OK();
				RunUntilRestarted(harness, old);
				// One create comes from the first start and one from the restart, which shows the
				// restart made a new account rather than logging in again.
				Assert.Equal(2, harness.GameServer.Received.Count(r => r.Route == "/account/create"));
			}
		}

		[Fact]
		public void TheJapanesePurchaseInfoShowsTheServersGemAndGoldDetailAndTheSupportPageItsAddress()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UiWinSettingPopup popup = UiWinSettingPopup.Create();
				// The purchase info window fills its labels from a server request and shows "-"
				// until then, so the test waits on the last label before comparing.
				popup.JPNButtonControl.OnPuchaseInfoButtonClicked();
				var info = (UiWinPurchaseInfoJPN)Stack.Peek();
				harness.RunUntil(() => info.FreeGoldValueLabel.text != "-");
				// The server's amounts come back formatted with thousands separators, as in 2,500.
				Assert.Equal(new[] { "30", "70", "2,500", "7,500" },
					new[] { info.ChargedGemValueLabel.text, info.FreeGemValueLabel.text, info.ChargedGoldValueLabel.text, info.FreeGoldValueLabel.text });

				// The support page takes its address and title straight from Create's arguments.
				UiWinSupportWebPageJPN page = UiWinSupportWebPageJPN.Create("http://support.example/", "Support");
				Assert.Equal(("http://support.example/", "Support"), (page.WebViewer.Url, page.TitleLabel.text));
			}
		}

		[Fact]
		public void AccountConnectWithNoSignedInPlatformFailsAndASavedLinkIsOfferedForDisconnect()
		{
			using (var harness = new GameHarness())
			{
				harness.StartGame();
				UiWinSettingPopup popup = UiWinSettingPopup.Create();
				// The social connect button opens nothing here, so the settings popup stays on
				// top.
				popup.AccountConnectController.OnSocialAccountConnectButtonClicked();
				Assert.Same(popup, Stack.Peek());
				// With no platform signed in, the Facebook button shows the cannot-login notice
				// and sends no link request.
				popup.AccountConnectController.OnFBAccountConnectButtonClicked();
				Assert.Equal(ConstString.UI_CannotLoginSocialAccount, ((UiWinSimpleNotification)Stack.Peek()).MessageLabel.text);
				Assert.DoesNotContain(harness.GameServer.Received, r => r.Route == "/account/linkaccount");

				// A saved Facebook login type turns the same button into a disconnect offer. OK
				// sets the login type back to Local and shows the completion notice.
				Holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.LoginType, (long)SettingDataLocalStorage.LoginType.Facebook);
				popup.AccountConnectController.OnFBAccountConnectButtonClicked();
				((UiWinSimpleConfirm)Stack.Peek()).OnButtonClicked_OK();
				Assert.Equal((long)SettingDataLocalStorage.LoginType.Local, Holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.LoginType));
				Assert.Equal(ConstString.UI_AccountDisconnectComplete, ((UiWinSimpleNotification)Stack.Peek()).MessageLabel.text);
			}
		}
	}
}
