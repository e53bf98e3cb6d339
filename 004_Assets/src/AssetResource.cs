using UnityEngine;

/// <summary>
/// The asset AssetResourceLoader.LoadAsset found (null when its bundle is missing).
/// </summary>
public class AssetResource
{
    public Object Asset;
}
