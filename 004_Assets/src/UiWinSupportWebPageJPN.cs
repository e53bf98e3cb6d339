/*
 * Window that shows a web page under a title. Both factories place the prefab above every other
 * window, then set the title and open the URL in the embedded WebViewer. CreateForTitle differs
 * only in loading the title-screen prefab.
 */
using UnityEngine;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;

public class UiWinSupportWebPageJPN : UiWindow
{
	public WebViewer WebViewer;
	public UILabel TitleLabel;

	/// <summary>
	/// 환박 지원 페이지 윈도우 생성
	/// </summary>
	public static UiWinSupportWebPageJPN Create(string url, string titleName)
	{
		// Init is private, so this window is set up only through these two factories.
		UiWinSupportWebPageJPN window = MainUiConnector.Instance.WindowStack.PutTopWindowAboveEverything("UI2/Window/Setting/JPN/WinSupportWebPageJPN") as UiWinSupportWebPageJPN;
		window.Init(url, titleName);
		window.Show();
		return window;
	}
	public static UiWinSupportWebPageJPN CreateForTitle(string url, string titleName)
	{
		UiWinSupportWebPageJPN window = MainUiConnector.Instance.WindowStack.PutTopWindowAboveEverything("UI2/Window/Setting/JPN/WinSupportWebPageForTitleJPN") as UiWinSupportWebPageJPN;
		window.Init(url, titleName);
		window.Show();
		return window;
	}

	/// <summary>
	/// 초기화
	/// </summary>
	private void Init(string url, string titleName)
	{
		TitleLabel.text = titleName;
		// The title is set before the page opens.
		WebViewer.Show(url);
	}
}
