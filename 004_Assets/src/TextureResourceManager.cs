/*
 * A coroutine that waits for the patch, loads the named texture from its asset bundle and puts it
 * on the UITexture. A reservation on the bundle is held in the pending list while the load runs.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// Puts the named texture (window backgrounds and the like) on a UITexture, from its bundle.
/// </summary>
public class TextureResourceManager
{
    public IEnumerator SetTextureCoroutine(UITexture uiTexture, string textureName)
    {
        Texture targetTexture = null;
        // When bundles are not used, targetTexture stays null, so the UITexture ends up with no
        // texture.
        if (ResourceManager.LoadThroughAssetBundle == true)
        {
            while (GameInstance.Instance.ResourceManager.LoadPatchDone == false)
            {
                yield return new WaitForSeconds(0.1f);
            }

            string bundleName = ResourceManager.GetTextureAssetName(textureName);
            // The reservation is removed once the load finishes, even when the loaded asset is not
            // a Texture.
            GameInstance.Instance.TextureResourceAllocationPendingList.ReserveAllocation(bundleName);
            AssetResource resource = new AssetResource();
            yield return GameInstance.Instance.ResourceManager.StartCoroutine(
                GameInstance.Instance.AssetResourceLoader.LoadAsset(resource, textureName, bundleName));
            targetTexture = resource.Asset as Texture;
            GameInstance.Instance.TextureResourceAllocationPendingList.RemoveReservation(bundleName);
        }

        uiTexture.mainTexture = targetTexture;
        uiTexture.MarkAsChanged();
    }
}
