using UnityEngine;
using System.IO;
using LathGames.FileCompression;

/// <summary>
/// 환경설정 스크립트
/// </summary>
public class UiWinSettingPopupJPNControl : MonoBehaviour
{
	public UILabel PurchaseInfoButtonLabel;


	public void Init()
	{
		// Only the purchase info button is labelled by this control.
		PurchaseInfoButtonLabel.text = ConstString.UI_SettingPopUp_PurchaseInfo;
	}

	//! 구매 정보확인
	public void OnPuchaseInfoButtonClicked()
	{
		//! 구매 정보확인 창
		UiWinPurchaseInfoJPN.Create();
	}
}
