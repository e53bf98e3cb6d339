/*
 * Loads UI atlases and keeps them in a map keyed by the spec's unique name, so GetAtlas can hand
 * them out later. For each atlas it loads the prefab, makes an instance, gives it its material,
 * and parents it under the ResourceManager object. The main loading coroutine walks the atlas spec
 * list and skips IsSynopOnly entries. It also skips entries that are not LoadByDefault unless
 * EventAtlasManager reports their event as active. When it finishes it raises a static done event.
 * EventAtlasManager can repeat that event check later, loading atlases whose event is now active
 * and unloading the rest through the AtlasLoader held by the ResourceManager.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AtlasLoader
{
    /// <summary>
    /// Static, so listeners can subscribe without a loader instance; raised once at the end of each
    /// LoadAtlasAssetsCoroutine run.
    /// </summary>
    public static event System.Action OnUIAssetLoadDone;
    
    public bool UIAssetLoadDone { get; private set; }

    private Dictionary<string, UIAtlas> atlasAssetsMap = new Dictionary<string, UIAtlas>();

    private EventAtlasManager eventAtlasManager = new EventAtlasManager();

    /// <summary>
    /// The subscription is made only if GameInitializer already exists when the loader is
    /// constructed; otherwise this class never unloads the title atlas.
    /// </summary>
    public AtlasLoader()
    {
        if (GameInstance.Instance.GlobalObjects.GameInitializer != null)
        {
            GameInstance.Instance.GlobalObjects.GameInitializer.OnLoadingScreenClosed += UnloadTitleAssets;
        }
    }

    void UnloadTitleAssets()
    {
        // 타이틀에서 사용했던 어틀라스 메모리 해제.
        Resources.UnloadAsset(GameInstance.Instance.ResourceManager.TitleAtlas.texture);
    }

    /// <summary>
    /// Returns null for names never loaded, names removed by UnloadAtlas, and names whose stored
    /// entry is null.
    /// </summary>
    public UIAtlas GetAtlas(string name)
    {
        UIAtlas ret;
        if (atlasAssetsMap.TryGetValue(name, out ret) == true)
        {
            return ret;
        }
        return null;
    }

    // 어틀라스 로딩.
    public IEnumerator LoadAtlasAssetsCoroutine()
    {
        // Reset at the start so the flag reads false while a run is in progress, including any
        // later re-run.
        UIAssetLoadDone = false;

        List<AtlasAssetSpec> atlasAssetSpecList = GameInstance.Instance.AtlasSpec.GetAllList();

        for (int i = 0; i < atlasAssetSpecList.Count; ++i)
        {
            AtlasAssetSpec spec = atlasAssetSpecList[i];

            if (spec.IsSynopOnly == true)
            {   
                continue;
            }

            // An atlas that is not LoadByDefault is kept only while its event is active; for
            // example, LoadByDefault false with an inactive event skips it.
            if (spec.LoadByDefault == false
                && eventAtlasManager.NeedToLoad(spec) == false)
            {
                continue;
            }

            // Each atlas is awaited before the next one starts, so loading is sequential; names
            // already in the map return at once.
            yield return GameInstance.Instance.ResourceManager.StartCoroutine(LoadAtlasPrefab(spec.UniqueName));

            // The loading screen advances by 2 for every atlas that passes the filters, including
            // atlases that were already loaded.
            GameInstance.Instance.GlobalObjects.MainUiConnector.LoadingScreen.AddCurrentLoadingValue(2);            
        }
        
        UIAssetLoadDone = true;
        if (OnUIAssetLoadDone != null)
        {
            OnUIAssetLoadDone();        
        }
    }

    public IEnumerator LoadAtlasAssetsForSynopsisCoroutine()
    {
        // Reads the spec list from its own SpecLoader rather than GameInstance.AtlasSpec, and
        // loads only the IsSynopOnly entries that the main loader skips; it sets no flag and
        // raises no event.
        var atlasAssetSpecList = new Assets._10.Shared.Scripts.Spec.SpecLoader.SpecLoader<AtlasAssetSpec>("AssetSpec_atlas").GetAllSpecList();
        foreach (var spec in atlasAssetSpecList)
        {
            if (spec.IsSynopOnly == true)
            {
                yield return GameInstance.Instance.ResourceManager.StartCoroutine(LoadAtlasPrefab(spec.UniqueName));
            }
        }
    }

    // 어틀라스 프리팹 로딩.
    public IEnumerator LoadAtlasPrefab(string name)
    {
        // Any name already present returns at once, even if its stored instance is null, until
        // UnloadAtlas removes it.
        if (atlasAssetsMap.ContainsKey(name) == true)
        {
            yield break;
        }

        PrefabContainer prefabContainer = new PrefabContainer();

        string atlasName = GameInstance.Instance.AtlasSpec.GetAtlasName(name);
        // For example, name "X" with atlas name "Y" gives "Assets/03.Prefabs/Atlas/X/Y.prefab";
        // the bundle lookup itself uses only the atlas name.
        string prefabPathForEditer = "Assets/03.Prefabs/Atlas/" + name + "/" + atlasName + ".prefab";

        yield return GameInstance.Instance.ResourceManager.StartCoroutine
        (
            GameInstance.Instance.PrefabResourceManager.GetPrefab(atlasName, atlasName, prefabContainer, prefabPathForEditer)
        );
        UIAtlas atlas = CommonProcedure.CreateInstance<UIAtlas>(prefabContainer.Prefab);
        // Stored before the material arrives, so GetAtlas can return this atlas while its material
        // is still loading.
        atlasAssetsMap[name] = atlas;
        yield return GameInstance.Instance.ResourceManager.StartCoroutine(LoadAtlasMaterialThroughAssetBundle(atlas, name));

        if (atlas != null)
        {
            // Parenting ties the instance's lifetime and hierarchy to the ResourceManager object.
            atlas.gameObject.transform.parent = GameInstance.Instance.ResourceManager.transform;
        }
    }
    
    IEnumerator LoadAtlasMaterialThroughAssetBundle(UIAtlas atlas, string name)
    {
        // An atlas whose prefab did not load has nothing to take the material.
        if (atlas == null)
        {
            yield break;
        }
        MaterialContainer matContainer = new MaterialContainer();
        string atlasName = GameInstance.Instance.AtlasSpec.GetAtlasName(name);
        string matPathForEditor = "Assets/03.Prefabs/Atlas/" + name + "/" + atlasName + ".mat";
        yield return GameInstance.Instance.ResourceManager.StartCoroutine
        (
            GameInstance.Instance.MaterialResourceManager.GetMaterial(matContainer, atlasName, matPathForEditor)
        );
        // Whatever the material manager returned is assigned here, including null when loading
        // does not go through asset bundles.
        atlas.spriteMaterial = matContainer.Material;
    }
    
    /// <summary>
    /// The entry and its instance go too, so a later LoadAtlasPrefab for the same name loads the
    /// bundle again.
    /// </summary>
    public void UnloadAtlas(string name)
    {
        UIAtlas atlas;
        if (atlasAssetsMap.TryGetValue(name, out atlas) == false)
        {
            return;
        }
        // The entry is removed even when its instance is null, and the bundles are still released
        // below.
        atlasAssetsMap.Remove(name);
        if (atlas != null)
        {
            Object.Destroy(atlas.gameObject);
        }

        // Uses the atlas name, the same key LoadAtlasPrefab used for both the prefab and the
        // material.
        string prefabName = GameInstance.Instance.AtlasSpec.GetAtlasName(name);
        GameInstance.Instance.PrefabResourceManager.UnloadPrefab(prefabName, true);
        GameInstance.Instance.MaterialResourceManager.UnloadMaterial(prefabName);
    }

    public void ReloadEventAtlas(System.Action callback)
    {
        eventAtlasManager.ReloadEventAtlas(callback);
    }
}

public class EventAtlasManager
{
    public bool NeedToLoad(AtlasAssetSpec spec)
    {
        // An atlas is needed while its affiliated event is active for this account at the current
        // time.
        if (CommonCalculator.IsEventActivated(GameInstance.Instance.PlayerData.AccountData.EventInfo, 
                                                spec.AffiliatedEvent, 
                                                TimeManager.Now) == true)
        {            
            return true;
        }
        return false;
    }
    
    public void ReloadEventAtlas(System.Action callback)
    {
        // Runs on the ResourceManager's coroutine host and returns at once; the callback is the
        // only sign that the reload has finished.
        GameInstance.Instance.ResourceManager.StartCoroutine(ReloadEventAtlasCoroutine(callback));
    }

    private IEnumerator ReloadEventAtlasCoroutine(System.Action callback)
    {
        List<AtlasAssetSpec> atlasAssetSpecList = GameInstance.Instance.AtlasSpec.GetAllList();
        for (int i = 0; i < atlasAssetSpecList.Count; ++i)
        {
            AtlasAssetSpec spec = atlasAssetSpecList[i];
            
            if (spec.IsSynopOnly == true)
            {
                continue;
            }

            // Only event atlases change here; atlases loaded by default are never unloaded by this
            // pass.
            if (spec.LoadByDefault == true)
            {
                continue;
            }

            // Unloading a name that is not loaded does nothing, and loading one that is already
            // loaded returns at once, so repeated reloads are harmless.
            if (NeedToLoad(spec) == false)
            {
                GameInstance.Instance.ResourceManager.AtlasLoader.UnloadAtlas(spec.UniqueName);
            }
            else
            {
                yield return GameInstance.Instance.ResourceManager.StartCoroutine
                (
                    GameInstance.Instance.ResourceManager.AtlasLoader.LoadAtlasPrefab(spec.UniqueName)
                );
            }
        }
        if (callback != null)
        {
            callback();
        }
    }
}
