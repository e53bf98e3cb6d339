using UnityEngine;

/// <summary>
/// The main UI root: the window stack the screens push their windows on.
/// </summary>
public class MainUiConnector : MonoBehaviour
{
    public static MainUiConnector Instance { get; private set; }

    public UiWindowStack WindowStack;
    public LoadingScreen LoadingScreen;
    public MainSceneCameraDragHandler CameraDragHandler;

    private void Awake()
    {
        Instance = this;
    }
}
