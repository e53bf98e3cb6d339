using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads assets out of the bundles the patch put in the data folder. A bundle stays open while
/// assets loaded from it are in use: each load counts once, an unload takes its count off, and at
/// none the bundle is unloaded with its assets.
/// </summary>
public class AssetResourceLoader
{
    private Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();
    private Dictionary<string, int> referenceCounts = new Dictionary<string, int>();

    public IEnumerator LoadAsset(AssetResource resource, string assetName, string bundleName)
    {
        AssetBundle bundle;
        if (this.bundles.TryGetValue(bundleName, out bundle) == false)
        {
            bundle = AssetBundle.LoadFromFile(ResourceManager.PatchfileBasePath + bundleName);
            if (bundle == null)
            {
                yield break;
            }
            this.bundles[bundleName] = bundle;
            this.referenceCounts[bundleName] = 0;
        }
        this.referenceCounts[bundleName]++;
        resource.Asset = bundle.LoadAsset(assetName);
    }

    public void UnloadAsset(string bundleName)
    {
        this.UnloadAsset(bundleName, 1);
    }

    public void UnloadAsset(string bundleName, int count)
    {
        int referenceCount;
        if (this.referenceCounts.TryGetValue(bundleName, out referenceCount) == false)
        {
            return;
        }
        referenceCount -= count;
        if (referenceCount > 0)
        {
            this.referenceCounts[bundleName] = referenceCount;
            return;
        }
        this.bundles[bundleName].Unload(true);
        this.bundles.Remove(bundleName);
        this.referenceCounts.Remove(bundleName);
    }
}
