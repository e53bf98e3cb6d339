using UnityEngine;

/// <summary>
/// The loading screen over the main scene while the start loads: its bar shows the loading value
/// out of 100.
/// </summary>
public class LoadingScreen : MonoBehaviour
{
    public UIProgressBar LoadingBar;

    private int currentLoadingValue = 0;

    public void AddCurrentLoadingValue(int value)
    {
        this.currentLoadingValue += value;
        this.LoadingBar.value = this.currentLoadingValue / 100f;
    }
}
