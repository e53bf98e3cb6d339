using UnityEngine;

/// <summary>
/// Holds one standard icon placed in a prefab; setting IconType sets what the icon shows.
/// </summary>
public class StandardIconDefaultHolder : MonoBehaviour
{
    public StandardIconHandler Icon;

    private HandlerType iconType;

    public HandlerType IconType
    {
        get { return iconType; }
        set
        {
            iconType = value;
            Icon.SetIconType(value);
        }
    }
}
