/// <summary>
/// The game's sound: the background music and the effect sounds of the inn and the dungeon. It
/// holds what is playing and how loud; nothing is played here.
/// </summary>
public class SoundControl
{
    public BGMManager bgmManager = new BGMManager();
    public LevelSoundManager innLevelManager = new LevelSoundManager();
    public LevelSoundManager dungeonLevelManager = new LevelSoundManager();
}
