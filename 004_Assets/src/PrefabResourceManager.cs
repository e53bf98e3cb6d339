/*
 * Loads a prefab asset from its bundle into a PrefabContainer. The bundle is chosen by prefabName
 * and the asset inside it by assetName.
 */
using System.Collections;

public class PrefabResourceManager
{
    public IEnumerator GetPrefab(string prefabName, string assetName, PrefabContainer retContainer, string assetPathForEditor)
    {
        if (ResourceManager.LoadThroughAssetBundle == true)
        {
            string bundleName = ResourceManager.GetPrefabAssetName(prefabName);
            AssetResource resource = new AssetResource();
            yield return GameInstance.Instance.ResourceManager.StartCoroutine
            (
                GameInstance.Instance.AssetResourceLoader.LoadAsset(resource, assetName, bundleName)
            );
            // When loading does not go through asset bundles, the container is left untouched.
            retContainer.Set(resource.Asset);
        }
    }

    /// <summary>
    /// Releases the bundle asset chosen by prefabName.
    /// </summary>
    public void UnloadPrefab(string prefabName, bool unloadAsset)
    {
        string assetName = ResourceManager.GetPrefabAssetName(prefabName);
        GameInstance.Instance.AssetResourceLoader.UnloadAsset(assetName);
    }
}
