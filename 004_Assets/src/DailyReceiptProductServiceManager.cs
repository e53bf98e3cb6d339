/*
 * Keeps the account's daily-receipt product services keyed by product index and keeps each one
 * scheduled on the real-time event manager. Each service has exactly one pending one-shot event at
 * a time. If the service ends before its next receive time, that event removes it. Otherwise the
 * event asks the server to take the product. The server's reply replaces the stored info and
 * schedules the next event, so the chain repeats until the end time is reached.
 */
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Client.Network.RawClients;
using Server.Definitions.PacketInfo;
using System.Collections.Generic;

public class DailyReceiptProductServiceManager
{

    private Dictionary<int, DailyReceiptProductServiceInfo> services;

    public DailyReceiptProductServiceManager(AccountInfo info)
    {
        services = new Dictionary<int, DailyReceiptProductServiceInfo>();
        foreach (var p in info.DailyReceiptProductServices)
        {
            services[p.Key] = p.Value;
            RegisterServiceEventTimer(p.Value);
        }
    }

    private void RegisterServiceEventTimer(DailyReceiptProductServiceInfo serviceInfo)
    {
        RealTimeEventManager realEventManger = GameInstance.Instance.RealTimeEventManager;
        var serviceEndTime = serviceInfo.ServiceEndTime;
        var nextReceiveTime = serviceInfo.NextReceiveTime;
        // Equal times count as expired. For example, with end 10:00 and next receive 09:00, a take
        // is requested at 09:00; if the reply gives next receive 10:00, removal is scheduled at
        // 10:00 instead.
        if (serviceEndTime <= nextReceiveTime)
        {
            realEventManger.RegisterInstantEvent(serviceEndTime, () => 
            {
                RemoveService(serviceInfo.ProductIndex);
            });
        }
        else
        {
            realEventManger.RegisterInstantEvent(nextReceiveTime, () =>
            {
                RequestTakeService(serviceInfo.ProductIndex);
            });
        }
    }

    private void RequestTakeService(int productIndex)
    {
        GameInstance.Instance.Network.Account.TakeDailyReceiptProduct(productIndex,
            delegate (DailyReceiptProductServiceInfo resultInfo)
        {
            services[productIndex] = resultInfo;
            RegisterServiceEventTimer(resultInfo);
        });
    }

    private void RemoveService(int productIndex)
    {
        services.Remove(productIndex);
    }

    public DailyReceiptProductServiceInfo FindServiceInfo(int productIndex)
    {
        DailyReceiptProductServiceInfo info = null;
        services.TryGetValue(productIndex, out info);
        return info;
    }

    public void RegisterNewService(DailyReceiptProductServiceInfo newServiceInfo)
    {
        // Dictionary.Add throws if the product index is already present, unlike the constructor,
        // which overwrites through the indexer.
        services.Add(newServiceInfo.ProductIndex, newServiceInfo);
        RegisterServiceEventTimer(newServiceInfo);
    }
}
