/*
 * Window listing paid and free gem and gold counts. Create pushes the prefab, then calls Init.
 * Init fills the captions, shows "-" placeholders and asks GemGoldDetail for the breakdown,
 * passing SetCoinInfo as the callback that replaces the placeholders.
 */
using UnityEngine;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;

public class UiWinPurchaseInfoJPN : UiWindow
{
	public UILabel TitleLabel;

	public UILabel ChargedGemLabel;
	public UILabel ChargedGemValueLabel;
	public UILabel FreeGemLabel;
	public UILabel FreeGemValueLabel;
	public UILabel ChargedGoldLabel;
	public UILabel ChargedGoldValueLabel;
	public UILabel FreeGoldLabel;
	public UILabel FreeGoldValueLabel;

	public UILabel NotiMessageLabel;



	/// <summary>
	/// 구매 정보 Window 생성
	/// </summary>
	public static UiWinPurchaseInfoJPN Create()
	{
		UiWinPurchaseInfoJPN window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Setting/JPN/WinPurchaseInfoJPN") as UiWinPurchaseInfoJPN;
		window.Init();
		window.Show();
		return window;
	}

	/// <summary>
	/// 초기화
	/// </summary>
	private void Init()
	{
		TitleLabel.text = ConstString.UI_PurchaseInfo;
		ChargedGemLabel.text = ConstString.UI_PurchseInfoCharged;
		ChargedGoldLabel.text = ConstString.UI_PurchseInfoCharged;
		FreeGemLabel.text = ConstString.UI_PurchseInfoFree;
		FreeGoldLabel.text = ConstString.UI_PurchseInfoFree;

		// These placeholders stay visible until the reply arrives.
		ChargedGemValueLabel.text = "-";
		ChargedGoldValueLabel.text = "-";
		FreeGemValueLabel.text = "-";
		FreeGoldValueLabel.text = "-";

		NotiMessageLabel.text = ConstString.UI_PurchseInfoNotice;

		// The request is made after every label is set up, so the callback only overwrites the
		// value labels.
		GameInstance.Instance.Network.GemGoldDetail.GetInfo(SetCoinInfo);
	}

	/// <summary>
	/// Works out free amounts from local account data as total minus charged, e.g. 1,500 gems with
	/// 1,000 charged shows 500 free.
	/// </summary>
	private void SetCoinInfo()
	{
		AccountData accountData = GameInstance.Instance.PlayerData.AccountData;
		// The n0 format adds group separators and no decimals, e.g. 12345 shows as 12,345 under an
		// English culture.
		this.ChargedGemValueLabel.text = string.Format("{0:n0}", accountData.ChargedGemCount);
		this.ChargedGoldValueLabel.text = string.Format("{0:n0}", accountData.ChargedGoldCount);
		this.FreeGemValueLabel.text = string.Format("{0:n0}", accountData.GemCount - accountData.ChargedGemCount);
		this.FreeGoldValueLabel.text = string.Format("{0:n0}", accountData.GoldCount - accountData.ChargedGoldCount);
	}
	/// <summary>
	/// Shows the reply's own free and charged figures directly instead of subtracting.
	/// </summary>
	private void SetCoinInfo(GemGoldDetailInfo info)
	{
		this.ChargedGemValueLabel.text = string.Format("{0:n0}", info.ChargedGem);
		this.ChargedGoldValueLabel.text = string.Format("{0:n0}", info.ChargedGold);
		this.FreeGemValueLabel.text = string.Format("{0:n0}", info.FreeGem);
		this.FreeGoldValueLabel.text = string.Format("{0:n0}", info.FreeGold);
	}


}
