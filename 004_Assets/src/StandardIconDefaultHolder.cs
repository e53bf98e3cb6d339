using UnityEngine;

/// <summary>
/// The place of a standard icon in a screen.
/// </summary>
public class StandardIconDefaultHolder : MonoBehaviour
{
    public StandardIconHandler Icon;
}
