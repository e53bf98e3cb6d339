using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The broker's state as the server last sent it: the trade ids on show and when they next change.
/// </summary>
public class MercenaryBrokerManager
{
    private MercenaryBrokerInfo currentBrokerInfo;

    public void Set(MercenaryBrokerInfo brokerInfo)
    {
        currentBrokerInfo = brokerInfo;
    }

    public MercenaryBrokerInfo GetCurrentBrokerInfo()
    {
        return currentBrokerInfo;
    }
}
