using UnityEngine;

/// <summary>
/// One row of an AdvenceListContent, filled from one entry of the list's data.
/// </summary>
public abstract class BaseListItem : MonoBehaviour
{
    public virtual void OnSetItemData(int index, object obj)
    {
    }
}
