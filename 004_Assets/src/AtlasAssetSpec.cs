/// <summary>
/// One row of the atlas table (SharedConstants.SpecName_AtlasAssetSpec_Data): an atlas by its
/// unique name, the name of its prefab and material, and when it is loaded.
/// </summary>
public class AtlasAssetSpec
{
    public string UniqueName;
    public string AtlasName;
    public bool IsSynopOnly;
    public bool LoadByDefault;
    public LimitedEventType AffiliatedEvent;
}
