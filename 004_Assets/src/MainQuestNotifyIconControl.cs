/*
 * Creates quest notify icons from a Resources prefab under the menu panel, and keeps them so that
 * ClearAll can destroy them together.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The quest notify icons over the inn's menu.
/// </summary>
public class MainQuestNotifyIconControl
{
    private const string IconPrefabPath = "UI2/MainQuestNotifyIcon";

    private List<MainQuestNotifyIcon> icons = new List<MainQuestNotifyIcon>();

    public void Show(string iconSpriteName, Action onClicked)
    {
        GameObject iconObject = (GameObject)UnityEngine.Object.Instantiate(Resources.Load(IconPrefabPath));
        // MenuPanel.Instance is set in that panel's Awake, so Show must run after it.
        iconObject.transform.parent = MenuPanel.Instance.transform;

        MainQuestNotifyIcon icon = iconObject.GetComponent<MainQuestNotifyIcon>();
        icon.Icon.spriteName = iconSpriteName;
        icon.OnClicked = onClicked;
        this.icons.Add(icon);
    }

    public void ClearAll()
    {
        foreach (MainQuestNotifyIcon icon in this.icons)
        {
            UnityEngine.Object.Destroy(icon.gameObject);
        }
        // Emptying the list after the loop means a second ClearAll finds nothing to destroy.
        this.icons.Clear();
    }
}
