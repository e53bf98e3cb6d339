using UnityEngine;

/// <summary>
/// An item of a list (AdvenceListContent); the list hands it its index and its data.
/// </summary>
public class BaseListItem : MonoBehaviour
{
    public virtual void OnSetItemData(int index, object obj)
    {
    }
}
