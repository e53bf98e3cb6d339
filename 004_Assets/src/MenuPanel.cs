using UnityEngine;

/// <summary>
/// The inn's menu panel; its menus are hidden while a window opens over them.
/// </summary>
public class MenuPanel : MonoBehaviour
{
    public static MenuPanel Instance { get; private set; }

    public InnMenuController InnMenuController;

    /// <summary>
    /// The game room menu's "new" mark: a guest's play is done and waits to be completed.
    /// </summary>
    public GameObject GameRoomNewIcon;

    private void Awake()
    {
        Instance = this;
    }
}
