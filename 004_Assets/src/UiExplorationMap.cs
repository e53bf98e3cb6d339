using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The exploration map: its regions.
/// </summary>
public class UiExplorationMap : MonoBehaviour
{
    public List<UiExplorationRegionItem> RegionItems;
}
