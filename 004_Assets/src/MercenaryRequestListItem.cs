/*
 * Adapts a list row to MercenaryRequestControl: the row's data object is cast to a
 * MercenaryBrokerSpec and shown as a request that is not always-on, while a null object leaves the
 * row unchanged.
 */
using UnityEngine;
using Inn.Client.Network;

public class MercenaryRequestListItem : BaseListItem
{
    public MercenaryRequestControl RequestItem;

    private Inn.Network.API.Definitions.Spec.MercenaryBrokerSpec spec;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        if (obj != null)
        {
            spec = (Inn.Network.API.Definitions.Spec.MercenaryBrokerSpec)obj;
            Initialize();
        }
    }

    private void Initialize()
    {
        RequestItem.Init(spec, false);
    }

}
