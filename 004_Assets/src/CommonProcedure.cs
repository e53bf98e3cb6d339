using UnityEngine;

/// <summary>
/// Small helpers shared by the screens for making objects from prefabs and placing them.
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

    /// <summary>
    /// A new object of the prefab at that Resources path; the component of type T on its root.
    /// </summary>
    public static T CreateInstance<T>(string prefabPath) where T : Component
    {
        GameObject prefab = Resources.Load<GameObject>(prefabPath);
        GameObject instance = (GameObject)Object.Instantiate(prefab);
        return instance.GetComponent<T>();
    }

    /// <summary>
    /// Puts child under parent, keeping the child's own local position and scale.
    /// </summary>
    public static void SetParent(GameObject parent, GameObject child)
    {
        Vector3 localPosition = child.transform.localPosition;
        Vector3 localScale = child.transform.localScale;
        child.transform.parent = parent.transform;
        child.transform.localPosition = localPosition;
        child.transform.localScale = localScale;
    }
}
