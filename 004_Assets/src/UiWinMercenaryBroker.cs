/*
 * Runs the mercenary broker window, which shows the always-on request, a list of special requests
 * and a countdown to the next list refresh. Init reads the current broker info, builds the special
 * list from its trade ids and starts a timer that reschedules itself each second. When the
 * countdown reaches zero, the timer asks the server for a refresh and stops; OnUpdateListDone,
 * called back when the refresh finishes, rereads the broker info, restarts the timer and rebuilds
 * the list. Closing deregisters the timer.
 */
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using System;
using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;
using UnityEngine;
using gartaVel.Engine.Time;

using Inn.Client.Network;

public class UiWinMercenaryBroker : UiWindow
{
    public UILabel WinTitleLabel;
    public UILabel OrdinaryTitleLabel;
    public MercenaryRequestControl OrdinaryRequest;
    public UILabel SpecialTitleLabel;
    public UILabel RemainTimeLabel;

    public AdvenceListContent SpecialRequestList;

    public UILabel RefreshButtonLabel;

    public GameObject VolunteerButtonForTutorial;

    private Inn.Network.API.Definitions.PacketInfo.MercenaryBrokerInfo brokerInfo;
    private MercenaryBrokerRefreshServerControl refreshServerControl;
    /// <summary>
    /// Index of the pending timer event; it is overwritten on each reschedule so that close can
    /// deregister the latest one.
    /// </summary>
    private long timerEventIndex;

    public static UiWinMercenaryBroker Create()
    {
        UiWinMercenaryBroker win = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/MercenaryBroker/WinMercenaryBroker") as UiWinMercenaryBroker;
        win.Init();
        win.Show();

        return win;
    }

    private void RefreshSpecialRequests(int gemCost)
    {        
        refreshServerControl.SendRefreshRequest(gemCost);
    }

    private void OnUpdateListDone()
    {
        try
        {
            brokerInfo = GameInstance.Instance.MercenaryBrokerManager.GetCurrentBrokerInfo();

            RefreshButtonLabel.text = ConstString.UI_MercenaryImmediateRefreshLabel;

            timerEventIndex = GameInstance.Instance.RealTimeEventManager.RegisterInstantEvent(TimeManager.Now, RefreshTimer);

            RefreshButtonLabel.transform.localPosition = new Vector3(10, 0, 0);

            // Clearing the list first makes the following SetSpecialRequests rebuild it from the
            // new trade ids.
            SpecialRequestList.SetData(null, true);


            SetSpecialRequests();

        }
        catch (NullReferenceException e)
        {
            DebugLath.LogError(e);
        }
    }

    void SetSpecialRequests()
    {
        List<object> specialRequests = new List<object>();
        for (int i = 0; i < brokerInfo.TradeIds.Count; ++i)
        {
            Inn.Network.API.Definitions.Spec.MercenaryBrokerSpec spec = GameInstance.Instance.MercenaryBrokerSpec.GetSpec((int)brokerInfo.TradeIds[i]);
            specialRequests.Add(spec);
        }

        SpecialRequestList.SetData(specialRequests, true);
    }

    private void Init()
    {
        brokerInfo = GameInstance.Instance.MercenaryBrokerManager.GetCurrentBrokerInfo();

        WinTitleLabel.text = ConstString.UI_MercenaryBrokerTitle;
        OrdinaryTitleLabel.text = ConstString.UI_MercenaryBrokerAlwaysTitle;
        SpecialTitleLabel.text = ConstString.UI_MercenaryBrokerSpecialTitle;

        RefreshButtonLabel.text = ConstString.UI_MercenaryImmediateRefreshLabel;


        // The refresh control is created before the timer is registered, because a timer that
        // fires with no time left calls RefreshSpecialRequests through it.
        refreshServerControl = new MercenaryBrokerRefreshServerControl();
        refreshServerControl.Set_OnUpdateDone(OnUpdateListDone);

        timerEventIndex = GameInstance.Instance.RealTimeEventManager.RegisterInstantEvent(TimeManager.Now, RefreshTimer);

        OrdinaryRequest.Init(GameInstance.Instance.MercenaryBrokerSpec.GetAlwaysOnListSpec(), true);

        SetSpecialRequests();

        ExternalInputController.Instance.SetEscapeKeyEvent(OnClickedCloseButton);
    }
    
    private void RefreshTimer()
    {
        TimeSpan remainTime = brokerInfo.NextUpdateTime.Subtract(TimeManager.Now);

        // At zero, a refresh with a gem cost of 0 is requested and NextUpdateTime moves forward
        // one day; no new tick is scheduled here, so the countdown restarts only from
        // OnUpdateListDone.
        if (remainTime.TotalSeconds <= 0)
        {
            RefreshSpecialRequests( 0);
            brokerInfo.NextUpdateTime = brokerInfo.NextUpdateTime.AddDays(1);
        }
        else
        {
            SetRemainTimeLabel(remainTime);
            UTCDateTime next = TimeManager.Now.AddSeconds(1);
            timerEventIndex = GameInstance.Instance.RealTimeEventManager.RegisterInstantEvent(next, RefreshTimer);
        }
    }
    
    private void SetRemainTimeLabel(TimeSpan remainTime)
    {
        const long ONE_MINUTE = 60 * TimeSpan.TicksPerSecond; // 올림 오차를 보정하기 위한 보정 값

        // Adding a minute before showing whole hours and minutes rounds the display up: 1h 29m 30s
        // left becomes 1h 30m 30s and reads as 1 hour 30 minutes; hours come from TotalHours, so
        // they can exceed 23.
        remainTime = remainTime.Add(new TimeSpan(ONE_MINUTE));
        RemainTimeLabel.text = string.Format(ConstString.UI_MercenaryRefreshTimeLabel, (int)remainTime.TotalHours, remainTime.Minutes);
    }

    public void OnClickedCloseButton()
    {
        // When another window, such as a trade or detail window, sits on top, escape or close
        // shuts that window first; only when this window is on top are the escape handler, refresh
        // control and timer released.
        if ((MainUiConnector.Instance.WindowStack.Peek() as UiWinMercenaryBroker) == null)
        {
            MainUiConnector.Instance.WindowStack.CloseTopWindow();   
        }
        else
        {
            ExternalInputController.Instance.ResetEscapeKeyEvent();
            refreshServerControl = null;
            if (timerEventIndex > 0)
            {
                GameInstance.Instance.RealTimeEventManager.DeregisterEvent(timerEventIndex, true);
            }
            Hide();
        }
    }

    public void OnClickedImmediateRefreshButton()
    {
    }
}
