/// <summary>
/// The effect sounds of the screens.
/// </summary>
public class GlobalEffectSoundManager
{
    /// <summary>
    /// The engine this client runs on here has no audio, so nothing is heard.
    /// </summary>
    public void PlayExploreResultPopUpSound()
    {
    }
}
