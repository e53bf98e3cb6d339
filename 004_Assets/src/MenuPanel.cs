using UnityEngine;

/// <summary>
/// The inn's menu panel; its menus are hidden while a window opens over them.
/// </summary>
public class MenuPanel : MonoBehaviour
{
    public static MenuPanel Instance { get; private set; }

    public InnMenuController InnMenuController;

    private void Awake()
    {
        Instance = this;
    }
}
