using UnityEngine;

/// <summary>
/// One inventory slot showing an item (the item counterpart of InventoryHeroIconHandler).
/// </summary>
public class InventoryItemIconHandler : MonoBehaviour
{
}
