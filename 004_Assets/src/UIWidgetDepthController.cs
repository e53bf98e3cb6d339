/*
 * Records each child widget's depth at Start, inactive ones included. SetBaseDepth then offsets
 * the whole group from those recorded depths, and needs Start to have created the lists.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetDepthController : MonoBehaviour
{
    List<UIWidget> widgetList;
    List<int> originalDepthList;

    // Use this for initialization
    void Start ()
    {
        widgetList = new List<UIWidget>();
        originalDepthList = new List<int>();

        var dirtyList = gameObject.GetComponentsInChildren<UIWidget>(true);
        for (int i = 0; i < dirtyList.Length; i++)
        {
            widgetList.Add(dirtyList[i]);
            originalDepthList.Add(dirtyList[i].depth);
        }
    }

    public void SetBaseDepth(int baseDepth)
    {
        for (int i = 0; i < widgetList.Count; i++)
        {
            UIWidget widget = widgetList[i];
            // A widget recorded at 3 gets 103 with base 100, and 203 with base 200, not 303.
            widget.depth = originalDepthList[i] + baseDepth;
        }
    }
}
