using UnityEngine;

/// <summary>
/// The part of a standard icon that shows a stacked item's count.
/// </summary>
public class MiscItemIconControl : MonoBehaviour
{
    public UILabel CountLabel;
}
