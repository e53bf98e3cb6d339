/// <summary>
/// The effect sounds of one level: turned on or off (from the effect sound setting at start), and
/// AdjustSounds sets their volume to match.
/// </summary>
public class LevelSoundManager
{
    public bool IsTurnedOn { get; private set; }
    public float Volume { get; private set; }

    public LevelSoundManager()
    {
        this.IsTurnedOn = GameInstance.Instance.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.EffectSound) == (long)SoundStates.On;
        this.AdjustSounds();
    }

    public void TurnOn()
    {
        this.IsTurnedOn = true;
    }

    public void TurnOff()
    {
        this.IsTurnedOn = false;
    }

    public void AdjustSounds()
    {
        this.Volume = this.IsTurnedOn ? 1f : 0f;
    }
}
