using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A list of items made from one item prefab: one item per data, named after the prefab and its
/// index. Items are kept and reused when the list is set again; the ones left over are hidden.
/// </summary>
public class AdvenceListContent : MonoBehaviour
{
    public GameObject ItemPrefab;

    private List<BaseListItem> items = new List<BaseListItem>();

    public void SetData(List<object> datas, bool resetPosition)
    {
        for (int index = 0; index < datas.Count; ++index)
        {
            if (index == this.items.Count)
            {
                GameObject itemObject = (GameObject)Instantiate(this.ItemPrefab);
                itemObject.name = this.ItemPrefab.name + index;
                itemObject.transform.parent = this.transform;
                this.items.Add(itemObject.GetComponent<BaseListItem>());
            }
            this.items[index].gameObject.SetActive(true);
            this.items[index].OnSetItemData(index, datas[index]);
        }
        for (int index = datas.Count; index < this.items.Count; ++index)
        {
            this.items[index].gameObject.SetActive(false);
        }
    }
}
