using System.Collections.Generic;
using Inn.Base.Common.Spec;

/// <summary>
/// The atlas table, in table order.
/// </summary>
public class AtlasAssetSpecManager
{
    private List<AtlasAssetSpec> specList;

    public AtlasAssetSpecManager(ISpecLoader<AtlasAssetSpec> specLoader)
    {
        this.specList = specLoader.GetAllSpecList();
    }

    public List<AtlasAssetSpec> GetAllList()
    {
        return this.specList;
    }

    /// <summary>
    /// The prefab and material name of the atlas with that unique name.
    /// </summary>
    public string GetAtlasName(string uniqueName)
    {
        return this.specList.Find(spec => spec.UniqueName == uniqueName).AtlasName;
    }
}
