/*
 * Popup window that hosts the language picker. Create picks the title-screen prefab when UI
 * atlases have not finished loading, pushes it onto the window stack, then initializes and shows
 * it. Init sets the title and initializes the embedded UiLanguageSetting.
 */
using UnityEngine;
using LathGames.FileCompression;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;


/// <summary>
/// 환경설정 스크립트
/// </summary>
public class UiWinLanguageSettingPopup : UiWindow
{
	public UILabel TitleLabel;
	public UiLanguageSetting LanguageController;

	private AccountAPIs accountAPIs;


	public static UiWinLanguageSettingPopup Create()
	{
		string title = "UI2/Window/Setting/WinLangSettingPopup";
		if (!GameInstance.Instance.ResourceManager.AtlasLoader.UIAssetLoadDone)
			title = "UI2/Window/Setting/WinLangSettingPopupForTitle";
		UiWinLanguageSettingPopup window = MainUiConnector.Instance.WindowStack.PushWindow(title) as UiWinLanguageSettingPopup;
		// Init runs before Show, so the picker already has its highlights when the window appears.
		window.Init();
		window.Show();

		return window;
	}

	//! 초기화
	public void Init()
	{
		accountAPIs = new AccountAPIs();

		TitleLabel.text = ConstString.EnvironmentSetting;

		LanguageController.Init();
	}

	public void OnClose()
	{
		OnButtonClicked_Base_Close();
	}
}
