/// <summary>
/// The objects the whole game shares.
/// </summary>
public class GlobalObjects
{
    public SettingHolder SettingHolder = new SettingHolder();
    public GameInitializer GameInitializer;
    public MainUiConnector MainUiConnector;
}
