/*
 * Language picker. Init highlights the button for the current language by calling its click
 * handler, and each handler feeds into LanguageButtonClicked. That method lights the sprite whose
 * array index equals the language enum value and stores the choice. When the choice differs from
 * GameInstance.Instance.Language, it shows a restart prompt whose OK restarts the main scene.
 */
using UnityEngine;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.Types;

public class UiLanguageSetting : MonoBehaviour
{
    public UILabel TitleLabel;
    public UISprite[] LanguageSprites;

    private SettingHolder holder { get { return GameInstance.Instance.GlobalObjects.SettingHolder; } }

    public void Init()
    {
        TitleLabel.text = ConstString.Language;

        LanguageType languageType = GameInstance.Instance.Language;
        // A language with no case here leaves all sprites as they are and stores nothing.
        switch (languageType)
        {
            case LanguageType.English:
                this.OnButtonClicked_English();
                break;
            case LanguageType.Korean:
                OnButtonClicked_Korean();
                break;
            case LanguageType.TraditionalChinese:
                // TraditionalChinese goes to the Chinese handler, which only shows a notice and
                // neither stores nor highlights anything.
                OnButtonClicked_Chinese();
                break;
            case LanguageType.Japanese:
                OnButtonClicked_Japanese();
                break;
            case LanguageType.Indonesian:
                OnButtonClicked_Indonesian();
                break;
            case LanguageType.Spanish:
                OnButtonClicked_Spanish();
                break;
            case LanguageType.Portuguese:
                OnButtonClicked_Portuguese();
                break;
            default:
                break;
        }
    }
    public void OnButtonClicked_English()
    {
        LanguageButtonClicked(LanguageType.English);
    }

    public void OnButtonClicked_Korean()
    {
        LanguageButtonClicked(LanguageType.Korean);
    }

    public void OnButtonClicked_Chinese()
    {
        UiWinSimpleNotification.CreateA1("简体中文版即将发布");
    }

    public void OnButtonClicked_Japanese()
    {
        LanguageButtonClicked(LanguageType.Japanese);
    }

    public void OnButtonClicked_Indonesian()
    {
        LanguageButtonClicked(LanguageType.Indonesian);
    }
    public void OnButtonClicked_Spanish()
    {
        LanguageButtonClicked(LanguageType.Spanish);
    }
    public void OnButtonClicked_Portuguese()
    {
        LanguageButtonClicked(LanguageType.Portuguese);
    }

    private void LanguageButtonClicked(LanguageType languageType)
    {
        // LanguageSprites must be ordered by LanguageType value: index i is highlighted when it
        // equals the cast enum, e.g. Japanese lights LanguageSprites[(int)LanguageType.Japanese].
        // Null slots are skipped.
        for (int i = 0; i < LanguageSprites.Length; i++)
        {
            var sprite = LanguageSprites[i];
            if (sprite == null)
            {
                continue;
            }
            if (i == (int)languageType)
            {

                sprite.spriteName = "ui_img_button_divide";
            }
            else
            {
                sprite.spriteName = "ui_img_button_divide_off";
            }


        }
        // Stored before the comparison below, so Terminate reads back the newly chosen language.
        holder.SetSettingValue(SettingDataLocalStorage.SettingTypes.Language, (int)languageType);

        //다시 실행되었을 때 현재 언어 설정과 다르면
        if (GameInstance.Instance.Language != languageType)
        {
            // During Init the current language is selected again and matches, so no prompt
            // appears; only a real change reaches this call.
            Terminate();
        }
    }
    private void Terminate()
    {
        LanguageType nowLanguageType = (LanguageType)holder.GetSettingValue(SettingDataLocalStorage.SettingTypes.Language);
        // The restart message is looked up in the newly chosen language, not the one currently
        // running.
        string text = GameInstance.Instance.ConstStringDataSpecManager.GetValue("PleaseRestartToChangeLanguage", nowLanguageType);

        UiWinSimpleNotification.CreateA1(text, delegate
        {
            // The restart happens only when the player dismisses the notification.
            GameInstance.RestartMainScene();
        });
    }
}
