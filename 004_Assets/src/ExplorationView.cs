using UnityEngine;

/// <summary>
/// The main screen's exploration view, with its map.
/// </summary>
public class ExplorationView : MonoBehaviour
{
    public UiExplorationMap Map;
}
