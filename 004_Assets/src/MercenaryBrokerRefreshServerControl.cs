using System;
using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// Asks the server for a new broker list and, once it comes, keeps it and tells the window.
/// </summary>
public class MercenaryBrokerRefreshServerControl
{
    private Action onUpdateDone;

    public void Set_OnUpdateDone(Action onUpdateDone)
    {
        this.onUpdateDone = onUpdateDone;
    }

    /// <summary>
    /// gemCost is 0 for the free update once the update time has passed.
    /// </summary>
    public void SendRefreshRequest(int gemCost)
    {
        GameInstance.Instance.Network.MercenaryBroker.Update(gemCost, delegate (MercenaryBrokerUpdatePermitInfo permitInfo)
        {
            GameInstance.Instance.MercenaryBrokerManager.Set(permitInfo.Info);
            if (onUpdateDone != null)
            {
                onUpdateDone();
            }
        });
    }
}
