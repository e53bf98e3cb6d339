/*
 * Shows the detail window for one mercenary request: the client name, the client's speech, the
 * request panel and its rewards, with buttons to volunteer or go back. Create stores the spec
 * before Init, which reads it for every label.
 */
using System;
using Inn.Network.API.Definitions.Spec;
using UnityEngine;
using Inn.Client.Network;

public class UiWinMercenaryTradeDetail : UiWindow
{
    public MercenaryRequestControl RequestInfo;
    public UILabel RequestTitle;
    public UILabel ClientName;
    public UILabel DetailDescriptionLabel;

    public UILabel FixedRewardLabel;
    public UILabel RandomRewardLabel;

    public UiWinMercenaryTradeRewardIconControl RewardIconControl;

    public UILabel ReturnButtonText;
    public UILabel VolunteerButtonText;

    private Inn.Network.API.Definitions.Spec.MercenaryBrokerSpec tradeSpec;

    public static UiWinMercenaryTradeDetail Create(Inn.Network.API.Definitions.Spec.MercenaryBrokerSpec spec)
    {
        UiWinMercenaryTradeDetail win = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/MercenaryBroker/WinMercenaryTradeDetail") as UiWinMercenaryTradeDetail;
        win.tradeSpec = spec;
        win.Init();
        win.Show();

        return win;
    }

    private void Init()
    {
        RequestTitle.text = ConstString.UI_MercenaryBrokerTitle;
        // Newlines in the client name are removed so that it fits on one line inside the brackets.
        ClientName.text = string.Format("[{0}]", GameInstance.Instance.MercenaryBrokerLang.FindByName(tradeSpec.UIClientName).Replace("\n",string.Empty));
        DetailDescriptionLabel.text = GameInstance.Instance.MercenaryBrokerLang.FindByName(tradeSpec.UIClientSpeech);

        bool isAlways = false;
        // The casts force a reference comparison, so only the exact always-on spec object gets the
        // single-condition layout.
        if((object)GameInstance.Instance.MercenaryBrokerSpec.GetAlwaysOnListSpec() == (object)tradeSpec)
        {
            isAlways = true;
        }

        RequestInfo.Init(tradeSpec, isAlways);

        FixedRewardLabel.text = ConstString.UI_Mercenary_FixedRewards;
        RandomRewardLabel.text = ConstString.UI_Mercenary_RandomRewards;
        ReturnButtonText.text = ConstString.UI_ReturnToMercenaryListButtonLabel;
        VolunteerButtonText.text = ConstString.UI_ApplyForTradingButtonText;
        RewardIconControl.Init(tradeSpec);
    }

    public void OnVolunteerButtonClicked()
    {
        UiWinMercenaryTrade.Create(tradeSpec, null);        
    }

    public void OnReturnButtonClicked()
    {
        // Return only hides this window, leaving the broker window beneath it.
        Hide();
    }
}
