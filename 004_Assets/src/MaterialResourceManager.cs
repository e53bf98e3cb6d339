/*
 * Loads a material from its asset bundle into a MaterialContainer, or stores null when loading
 * does not go through bundles. Unloading releases the material's bundle asset by name.
 */
using UnityEngine;
using System.Collections;


public class MaterialResourceManager
{
    public IEnumerator GetMaterial(MaterialContainer retContainer, string matName, string matPathForEditor)
    {
        Material mat = null;

        if (ResourceManager.LoadThroughAssetBundle == true)
        {
            string bundleName = ResourceManager.GetMaterialAssetName(matName);
            AssetResource resource = new AssetResource();
            yield return GameInstance.Instance.ResourceManager.StartCoroutine
            (
                GameInstance.Instance.AssetResourceLoader.LoadAsset(resource, matName, bundleName)
            );
            mat = (resource.Asset as Material);
        }

        // Set is called in both modes, so a caller reading the container afterwards never sees a
        // stale material from this call.
        retContainer.Set(mat);
    }


    public void UnloadMaterial(string matName)
    {
        string assetName = ResourceManager.GetMaterialAssetName(matName);
        GameInstance.Instance.AssetResourceLoader.UnloadAsset(assetName);
    }
}
