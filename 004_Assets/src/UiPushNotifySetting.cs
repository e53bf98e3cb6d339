/*
 * On/off toggle for the midnight push notification block. Init restores the saved PushNoti state
 * through its click handler. Each handler highlights its sprite, stores the state locally and
 * sends it to the server through SetMidnightPushNotification with an empty completion callback.
 */
using UnityEngine;
using Inn.Client.Network.RawClients;

public class UiPushNotifySetting : MonoBehaviour
{

	public UILabel TitleLabel;
	public UISprite ONSprite;
	public UISprite OFFSprite;
	public UILabel ONLabel;
	public UILabel OFFLabel;

	private SettingHolder holder { get { return GameInstance.Instance.GlobalObjects.SettingHolder; } }

	public void Init()
	{
		TitleLabel.text = ConstString.UI_Midnight_PushNotificationBlock;
		ONLabel.text = ConstString.SoundON;
		OFFLabel.text = ConstString.SoundOFF;

		long temp = holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.PushNoti);
		// An unrecognized or unset value matches no case, so neither handler runs and nothing is
		// sent; the sound toggles fall back to Off instead.
		switch ((PushNotiStates)temp)
		{
			case PushNotiStates.Off:
				PushOFFClicked();
				break;
			case PushNotiStates.On:
				PushONClicked();
				break;
			default:
				break;
		}
	}

	public void PushONClicked()
	{
		this.ONSprite.spriteName = "ui_img_button_divideh";
		this.OFFSprite.spriteName = "ui_img_button_divide";
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.PushNoti, (long)PushNotiStates.On);
		// Init calls this handler too, so opening the panel sends the stored state to the server
		// again.
		GameInstance.Instance.Network.Account.SetMidnightPushNotification(true, delegate
		{

		});
	}

	public void PushOFFClicked()
	{
		this.OFFSprite.spriteName = "ui_img_button_divideh";
		this.ONSprite.spriteName = "ui_img_button_divide";
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.PushNoti, (long)PushNotiStates.Off);
		GameInstance.Instance.Network.Account.SetMidnightPushNotification(false, delegate
		{

		});
	}
}
