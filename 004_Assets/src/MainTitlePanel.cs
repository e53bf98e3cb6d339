using UnityEngine;

/// <summary>
/// The title screen: the intro scene played during a long patch download, and the button that
/// skips it once the patch is done. Both start hidden.
/// </summary>
public class MainTitlePanel : MonoBehaviour
{
    public TitleLoadingScene LoadingScene;
    public GameObject SkipButton;

    private void Awake()
    {
        this.LoadingScene.gameObject.SetActive(false);
        this.SkipButton.SetActive(false);
    }
}
