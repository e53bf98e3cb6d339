/// <summary>
/// The background music: PlayBGM plays the piece while the BGM setting is on and stops the music
/// while it is off.
/// </summary>
public class BGMManager
{
    public BGMType CurrentBGM { get; private set; }
    public bool IsPlaying { get; private set; }

    public void PlayBGM(BGMType bgmType)
    {
        this.CurrentBGM = bgmType;
        this.IsPlaying = GameInstance.Instance.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.BGM) == (long)SoundStates.On;
    }
}
