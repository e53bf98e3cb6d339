/*
 * Three-way quality toggle for Low, Normal and High. Init restores the saved Resolution value
 * through its handler. Each handler stores the choice, applies the matching ResolutionSetting
 * quality, highlights its sprite and sets frame pacing. Low and Normal use a 30 fps target with
 * vSyncCount 2; High targets 60 fps with vSync off.
 */
using UnityEngine;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;

public class UiResolutionSetting : MonoBehaviour
{

	public UILabel TitleLabel;
	public UISprite LowSprite;
	public UISprite NormalSprite;
	public UISprite HighSprite;
	public UILabel LowLabel;
	public UILabel NormalLabel;
	public UILabel HighLabel;

	private SettingHolder holder { get { return GameInstance.Instance.GlobalObjects.SettingHolder; } }
	public int ScreenSetting { get; private set; }

	public void Init()
	{
		TitleLabel.text = ConstString.Resolution;
		LowLabel.text = ConstString.ResolutionLow;
		NormalLabel.text = ConstString.ResolutionNormal;
		HighLabel.text = ConstString.ResolutionHigh;

		long temp = holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.Resolution);
		// An unknown or unset value matches no case, leaving quality, frame pacing and sprites as
		// they were.
		switch ((Resolution)temp)
		{
			case Resolution.Low:
				LowResolutionClicked();
				break;
			case Resolution.Normal:
				NormalResolutionClicked();
				break;
			case Resolution.High:
				HighResolutionClicked();
				break;
			default:
				break;
		}
	}

	public void LowResolutionClicked()
	{
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.Resolution, (long)Resolution.Low);
		ResolutionSetting.SetLowQuality();

		this.LowSprite.spriteName = "ui_img_button_divideh";
		this.NormalSprite.spriteName = "ui_img_button_divide";
		this.HighSprite.spriteName = "ui_img_button_divide";
		Application.targetFrameRate = 30;
		// With vSyncCount 2 Unity waits for every second vertical blank, e.g. 30 fps on a 60 Hz
		// display. While vSync is on, Unity ignores targetFrameRate.
		QualitySettings.vSyncCount = 2;
	}

	public void NormalResolutionClicked()
	{
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.Resolution, (long)Resolution.Normal);
		ResolutionSetting.SetNormalQuality();

		this.NormalSprite.spriteName = "ui_img_button_divideh";
		this.LowSprite.spriteName = "ui_img_button_divide";
		this.HighSprite.spriteName = "ui_img_button_divide";
		Application.targetFrameRate = 30;
		// Normal shares Low's frame pacing; only the quality call and the highlighted sprite
		// differ.
		QualitySettings.vSyncCount = 2;
	}

	public void HighResolutionClicked()
	{
		holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.Resolution, (long)Resolution.High);
		ResolutionSetting.SetHighQuality();

		this.HighSprite.spriteName = "ui_img_button_divideh";
		this.LowSprite.spriteName = "ui_img_button_divide";
		this.NormalSprite.spriteName = "ui_img_button_divide";
		Application.targetFrameRate = 60;
		// vSyncCount 0 turns vSync off so that the targetFrameRate of 60 takes effect.
		QualitySettings.vSyncCount = 0;
	}
}
