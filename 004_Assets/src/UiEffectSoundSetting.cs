/*
 * On/off toggle for effect sounds, built like the BGM toggle. Init labels the buttons and replays
 * the saved EffectSound value through the matching handler. Each handler swaps the highlighted
 * sprite and stores the value. It then switches both the inn and dungeon level sound managers on
 * or off and has each adjust its sounds.
 */
using UnityEngine;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;

public class UiEffectSoundSetting : MonoBehaviour
{

	public UILabel TitleLabel;
	public UISprite ONSprite;
	public UISprite OFFSprite;
	public UILabel ONLabel;
	public UILabel OFFLabel;

	private SettingHolder holder { get { return GameInstance.Instance.GlobalObjects.SettingHolder; } }

	public void Init()
	{
		TitleLabel.text = ConstString.SoundEffect;
		ONLabel.text = ConstString.SoundON;
		OFFLabel.text = ConstString.SoundOFF;

		// Anything other than On, including an unset value, falls through to Off and is saved as
		// Off.
		if (holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.EffectSound) == (long)SoundStates.On)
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
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.EffectSound, (long)SoundStates.On);
		GameInstance.Instance.SoundControl.innLevelManager.TurnOn();
		GameInstance.Instance.SoundControl.dungeonLevelManager.TurnOn();
		// AdjustSounds runs only after both managers have been turned on, and after the setting
		// has been stored.
		GameInstance.Instance.SoundControl.innLevelManager.AdjustSounds();
		GameInstance.Instance.SoundControl.dungeonLevelManager.AdjustSounds();
	}

	public void SoundOFFClicked()
	{
		this.OFFSprite.spriteName = "ui_img_button_divideh";
		this.ONSprite.spriteName = "ui_img_button_divide";
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.EffectSound, (long)SoundStates.Off);
		GameInstance.Instance.SoundControl.innLevelManager.TurnOff();
		GameInstance.Instance.SoundControl.dungeonLevelManager.TurnOff();
		// Same order as the On path: store, turn both managers off, then adjust both.
		GameInstance.Instance.SoundControl.innLevelManager.AdjustSounds();
		GameInstance.Instance.SoundControl.dungeonLevelManager.AdjustSounds();
	}

}
