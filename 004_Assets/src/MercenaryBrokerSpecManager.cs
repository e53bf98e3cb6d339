using System.Collections.Generic;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The broker's requests by UniqueID. The always-on request is the one that takes any hero
/// (Condition1 All); the others are the special requests the server picks from.
/// </summary>
public class MercenaryBrokerSpecManager
{
    private Dictionary<int, MercenaryBrokerSpec> idToSpec = new Dictionary<int, MercenaryBrokerSpec>();
    private MercenaryBrokerSpec alwaysOnSpec;

    public MercenaryBrokerSpecManager(ISpecLoader<MercenaryBrokerSpec> specLoader)
    {
        foreach (MercenaryBrokerSpec spec in specLoader.GetAllSpecList())
        {
            idToSpec.Add(spec.UniqueID, spec);
            if (spec.Condition1 == MercenaryConditionType.All)
            {
                alwaysOnSpec = spec;
            }
        }
    }

    /// <summary>
    /// Null for an id the table lacks.
    /// </summary>
    public MercenaryBrokerSpec GetSpec(int uniqueId)
    {
        MercenaryBrokerSpec spec;
        idToSpec.TryGetValue(uniqueId, out spec);
        return spec;
    }

    public MercenaryBrokerSpec GetAlwaysOnListSpec()
    {
        return alwaysOnSpec;
    }
}
