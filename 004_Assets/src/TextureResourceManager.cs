using System.Collections;
using UnityEngine;

/// <summary>
/// Puts the named texture (window backgrounds and the like) on a UITexture.
/// </summary>
public class TextureResourceManager
{
    public IEnumerator SetTextureCoroutine(UITexture uiTexture, string textureName)
    {
        uiTexture.mainTexture = Resources.Load<Texture>(textureName);
        uiTexture.MarkAsChanged();
        yield break;
    }
}
