using UnityEngine;

/// <summary>
/// One row of a list: the list hands each row its index and the data it shows, and the row fills
/// its widgets from them.
/// </summary>
public class BaseListItem : MonoBehaviour
{
    public virtual void OnSetItemData(int index, object obj)
    {
    }
}
