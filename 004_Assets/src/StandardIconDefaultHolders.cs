using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A row of icon slots.
/// </summary>
public class StandardIconDefaultHolders : MonoBehaviour
{
    public List<StandardIconHandler> Icons = new List<StandardIconHandler>();
}
