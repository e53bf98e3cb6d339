using UnityEngine;

public class CharacterSkillCameraControl : MonoBehaviour
{
    public Camera[] Cameras;
    public UITexture[] Textures;

    void Awake()
    {
        CreateTextures();
    }

    /// <summary>
    /// Gives every camera its own 720x1280 render texture shown through the matching UITexture;
    /// Textures must have at least as many entries as Cameras.
    /// </summary>
    public void CreateTextures()
    {
        for (int i = 0; i < Cameras.Length; ++i)
        {
            // A texture made by an earlier call is freed before the camera gets a new one.
            if (Cameras[i].targetTexture != null)
            {
                Destroy(Cameras[i].targetTexture);
            }

            var texture = new RenderTexture(720, 1280, 24);
            texture.name = string.Format("{0}_{1}", 720, 1280);

            Cameras[i].targetTexture = texture;
            Textures[i].mainTexture = texture;
        }
    }

    /// <summary>
    /// The render textures are not freed with the object, so they go here.
    /// </summary>
    void OnDestroy()
    {
        for (int i = 0; i < Cameras.Length; ++i)
        {
            if (Cameras[i].targetTexture != null)
            {
                Destroy(Cameras[i].targetTexture);
            }
        }
    }
}
