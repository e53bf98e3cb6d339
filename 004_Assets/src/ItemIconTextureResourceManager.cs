/*
 * Assigns an item icon texture to a UITexture widget. When loading goes through asset bundles, it
 * waits until patching is done and loads the texture from its bundle, reserving an allocation slot
 * around the load. It then swaps the widget's resource. Unloading only queues the asset for
 * release in a pool.
 */
using UnityEngine;
using System.Collections;

public class ItemIconTextureResourceManager
{
    public IEnumerator SetTextureCoroutine(UITexture uiTexture, string textureName)
    {
        Texture targetTexture = null;

        // Inside an iterator this throws when the coroutine first runs, not when the method is
        // called.
        if (uiTexture == null)
        {
            throw new System.Exception("Null texture detected");
        }

        if (ResourceManager.LoadThroughAssetBundle == true)
        {
            // Polls every 0.1 seconds until patching is done.
            while (!GameInstance.Instance.ResourceManager.LoadPatchDone)
            {
                yield return new WaitForSeconds(0.1f);
            }

            string bundleName = ResourceManager.GetItemIconTextureAssetName(textureName);
            GameInstance.Instance.TextureResourceAllocationPendingList.ReserveAllocation(bundleName);
            AssetResource resource = new AssetResource();
            yield return GameInstance.Instance.ResourceManager.StartCoroutine
            (
                GameInstance.Instance.AssetResourceLoader.LoadAsset(resource, textureName, bundleName)
            );
            targetTexture = (resource.Asset as Texture);
            // The reservation covers only the bundle load.
            GameInstance.Instance.TextureResourceAllocationPendingList.RemoveReservation(bundleName);
        }

        // When loading does not go through asset bundles, targetTexture stays null and the widget
        // is cleared.
        uiTexture.ReleaseResource();
        uiTexture.mainTexture = targetTexture;
        uiTexture.MarkAsChanged();
        uiTexture.SetResource(UITextureType.ItemIcon, textureName);
    }

    public void UnloadTexture(string textureName)
    {
        string assetName = ResourceManager.GetItemIconTextureAssetName(textureName);
        GameInstance.Instance.TextureResourceCacheRemoveReservationPool.ReserveRelease(assetName);
        return;
    }
}
