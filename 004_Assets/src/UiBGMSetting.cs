/*
 * Two-button on/off toggle for background music. Init labels the buttons and replays the saved BGM
 * setting through the matching click handler. That handler highlights the chosen sprite, stores
 * the new value in the SettingHolder and calls PlayBGM for the tavern track.
 */
using UnityEngine;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;

public class UiBGMSetting : MonoBehaviour
{

	public UILabel TitleLabel;
	public UISprite ONSprite;
	public UISprite OFFSprite;
	public UILabel ONLabel;
	public UILabel OFFLabel;

	private SettingHolder holder { get { return GameInstance.Instance.GlobalObjects.SettingHolder; } }

	public void Init()
	{
		TitleLabel.text = ConstString.BGM;
		ONLabel.text = ConstString.SoundON;
		OFFLabel.text = ConstString.SoundOFF;

		// Any stored value other than On, including one never set, is shown and saved as Off.
		if (holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.BGM) == (long)SoundStates.On)
		{
			SoundONClicked();
		}
		else
		{
			SoundOFFClicked();
		}
	}

	public void SoundONClicked()
	{
		this.ONSprite.spriteName = "ui_img_button_divideh";
		this.OFFSprite.spriteName = "ui_img_button_divide";
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.BGM, (long)SoundStates.On);
		GameInstance.Instance.SoundControl.bgmManager.PlayBGM(BGMType.Tavern);
	}

	public void SoundOFFClicked()
	{
		this.OFFSprite.spriteName = "ui_img_button_divideh";
		this.ONSprite.spriteName = "ui_img_button_divide";
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.BGM, (long)SoundStates.Off);
		// On both paths PlayBGM is called after the setting is written, so the stored state is
		// already updated when the manager is asked to play.
		GameInstance.Instance.SoundControl.bgmManager.PlayBGM(BGMType.Tavern);
	}
}
