using UnityEngine;

/// <summary>
/// Holds the prefab a loading coroutine found, for its caller to read afterwards.
/// </summary>
public class PrefabContainer
{
    public Object Prefab { get; private set; }

    public void Set(Object prefab)
    {
        this.Prefab = prefab;
    }
}
