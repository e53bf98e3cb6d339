using UnityEngine;

/// <summary>
/// The title's intro scene, shown while a long patch downloads.
/// </summary>
public class TitleLoadingScene : MonoBehaviour
{
    public void StartLoadingScene()
    {
        this.gameObject.SetActive(true);
    }
}
