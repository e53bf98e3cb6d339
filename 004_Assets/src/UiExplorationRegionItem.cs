using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A region of the exploration map: its spots.
/// </summary>
public class UiExplorationRegionItem : MonoBehaviour
{
    public List<UiExplorationRegionSpot> SpotList;
}
