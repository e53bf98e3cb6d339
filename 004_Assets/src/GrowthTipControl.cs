/*
 * Drives a tip screen where clicking one of several items highlights it and shows the matching
 * description panel. Init fills two maps keyed by tip type, subscribes to each item's click event,
 * and hides every panel. OnItemClicked then moves the focus image and the visible panel to the
 * clicked type, so at most one of each is selected. SelectRandomItem goes through the same click
 * path, so Init must run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class GrowthTipControl : MonoBehaviour
{
    public UILabel TitleLabel;
    public GrowthTipItem[] ItemList;
    private GrowthTipItem selectedItem;
    public GrowthTipDescPanel[] DescPanelList;
    private GrowthTipDescPanel selectedDescPanel;

    /// <summary>
    /// If two items or two panels share a tip type, the later one replaces the earlier one in these
    /// maps.
    /// </summary>
    private Dictionary<GrowthTipType, GrowthTipItem> ItemMap = new Dictionary<GrowthTipType, GrowthTipItem>();
    private Dictionary<GrowthTipType, GrowthTipDescPanel> DescPanelMap = new Dictionary<GrowthTipType, GrowthTipDescPanel>();

    public void Init()
    {
        TitleLabel.text = ConstString.UI_GrowthTip_Title;

        for (int i = 0; i < ItemList.Length; i++)
        {
            GrowthTipItem item = ItemList[i];
            item.OnItemClicked += OnItemClicked;
            ItemMap[item.TipType] = item;
            item.Init();
        }

        for (int i = 0; i < DescPanelList.Length; i++)
        {
            GrowthTipDescPanel panel = DescPanelList[i];
            DescPanelMap[panel.TipType] = panel;
            panel.Init();
            panel.gameObject.SetActive(false);
        }
    }

    public void SelectRandomItem()
    {
        int count = ItemList.Length;
        // The int overload excludes the max, so the index runs 0 to count-1; an empty ItemList
        // gives index 0 and the lookup throws.
        int randomIndex = Random.Range(0, count);

        var randomTipType = ItemList[randomIndex].TipType;
        OnItemClicked(randomTipType);
    }

    void OnItemClicked(GrowthTipType tipType)
    {
        Debug.Log("OnItemClicked : " + tipType.ToString());
        GrowthTipItem item;
        // Item and panel are looked up separately: a type with only one of them updates just that
        // one, and a type with neither changes nothing.
        if (ItemMap.TryGetValue(tipType, out item))
        {
            if (selectedItem != null)
            {
                selectedItem.ClearFocusImage();
            }
            selectedItem = item;
            selectedItem.ShowFocusImage();
        }


        GrowthTipDescPanel panel;
        if (DescPanelMap.TryGetValue(tipType, out panel))
        {
            if(selectedDescPanel != null)
            {
                selectedDescPanel.gameObject.SetActive(false);
            }
            selectedDescPanel = panel;
            selectedDescPanel.gameObject.SetActive(true);
        }
    }
}
