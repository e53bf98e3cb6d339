using UnityEngine;

/// <summary>
/// The main screen's views, of which one is shown at a time.
/// </summary>
public class MainViewTargetGroupController : MonoBehaviour
{
    public static MainViewTargetGroupController Instance { get; private set; }

    public ScenarioDungeonView ScenarioDungeonView;
    public ExplorationView ExplorationView;

    private void Awake()
    {
        Instance = this;
    }

    public void ChangeViewTo(ScreenType screenType)
    {
        ScenarioDungeonView.gameObject.SetActive(screenType == ScreenType.ScenarioDungeon);
        ExplorationView.gameObject.SetActive(screenType == ScreenType.Exploration);
    }
}
