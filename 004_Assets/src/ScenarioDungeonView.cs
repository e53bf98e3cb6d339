using UnityEngine;

/// <summary>
/// The main screen's scenario dungeon view, with its world map.
/// </summary>
public class ScenarioDungeonView : MonoBehaviour
{
    public UISprite WorldMap;
}
