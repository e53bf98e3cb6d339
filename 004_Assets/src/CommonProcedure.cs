using UnityEngine;

/// <summary>
/// Helpers shared by the screens.
/// </summary>
public static class CommonProcedure
{
    /// <summary>
    /// An instance of the prefab in the scene, as its component of type T; null for no prefab.
    /// </summary>
    public static T CreateInstance<T>(Object prefab) where T : Component
    {
        if (prefab == null)
        {
            return null;
        }
        GameObject instance = (GameObject)Object.Instantiate(prefab);
        return instance.GetComponent<T>();
    }
}
