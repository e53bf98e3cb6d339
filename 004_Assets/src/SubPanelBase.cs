using UnityEngine;

/// <summary>
/// A part of a window that groups its own widgets, such as one row of icons.
/// </summary>
public class SubPanelBase : MonoBehaviour
{
}
