using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list of rows made from one item prefab: one row per data entry, in order. Rows already made
/// are reused, so a row is given new data rather than made anew.
/// </summary>
public class AdvenceListContent : MonoBehaviour
{
    public GameObject ItemPrefab;

    private List<BaseListItem> items = new List<BaseListItem>();
    private Vector3 startPosition;

    private void Awake()
    {
        startPosition = transform.localPosition;
    }

    /// <summary>
    /// Null empties the list. resetPosition scrolls the list back to its first row.
    /// </summary>
    public void SetData(List<object> dataList, bool resetPosition = false)
    {
        int count = dataList == null ? 0 : dataList.Count;
        while (items.Count > count)
        {
            Destroy(items[items.Count - 1].gameObject);
            items.RemoveAt(items.Count - 1);
        }
        while (items.Count < count)
        {
            GameObject itemObject = Instantiate(ItemPrefab);
            // Named by index, so the rows stay in order and each can be told apart.
            itemObject.name = ItemPrefab.name + items.Count;
            itemObject.transform.parent = transform;
            items.Add(itemObject.GetComponent<BaseListItem>());
        }

        for (int i = 0; i < count; ++i)
        {
            items[i].OnSetItemData(i, dataList[i]);
        }

        if (resetPosition)
        {
            transform.localPosition = startPosition;
        }
    }
}
