/// <summary>
/// The views of the main screen.
/// </summary>
public enum ScreenType
{
    ScenarioDungeon,
    Exploration,
}
