using UnityEngine;

public static class ClientConstants
{
    /// <summary>
    /// Where a window waits, out of the UI camera's view, until its textures are loaded.
    /// </summary>
    public static readonly Vector3 UICameraInvisiblePosition = new Vector3(0f, 10000f, 0f);
}
