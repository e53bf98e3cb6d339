using UnityEngine;

/// <summary>
/// Holds the material a loading coroutine found, for its caller to read afterwards.
/// </summary>
public class MaterialContainer
{
    public Material Material { get; private set; }

    public void Set(Material material)
    {
        this.Material = material;
    }
}
