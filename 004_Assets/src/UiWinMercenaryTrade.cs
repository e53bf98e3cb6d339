using System.Collections.Generic;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using UnityEngine;

/// <summary>
/// Volunteering for one broker request: the player's heroes are the candidates, and the chosen
/// one is offered to the broker. The server checks the request's conditions; once the trade is
/// made the hero leaves the player's heroes.
/// </summary>
public class UiWinMercenaryTrade : UiWindow
{
    public UILabel TitleLabel;
    public MercenaryRequestControl RequestInfo;
    public UILabel CandidateListLabel;
    public AdvenceListContent CandidateList;
    public UILabel SelectedHeroLabel;
    public UILabel TradeButtonLabel;

    private MercenaryBrokerSpec tradeSpec;
    private HeroData tutoHero;
    private HeroData selectedHero;

    /// <summary>
    /// A tutorial hero comes chosen and is traded by its name (it is not one of the player's heroes).
    /// </summary>
    public static UiWinMercenaryTrade Create(MercenaryBrokerSpec spec, HeroData tutoHero)
    {
        UiWinMercenaryTrade win = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/MercenaryBroker/WinMercenaryTrade") as UiWinMercenaryTrade;
        win.tradeSpec = spec;
        win.tutoHero = tutoHero;
        win.Init();
        win.Show();

        return win;
    }

    private void Init()
    {
        TitleLabel.text = ConstString.UI_MercenaryTradeTitle;
        CandidateListLabel.text = ConstString.UI_Mercenary_CandidateListLabel;
        TradeButtonLabel.text = ConstString.UI_ApplyForTradingButtonText;
        RequestInfo.Init(tradeSpec, (object)GameInstance.Instance.MercenaryBrokerSpec.GetAlwaysOnListSpec() == (object)tradeSpec);

        SelectHero(tutoHero);
        SetCandidates();
    }

    private void SetCandidates()
    {
        CandidateList.SetData(new List<object>(GameInstance.Instance.PlayerData.HeroManager.Heroes), true);
    }

    public void SelectHero(HeroData hero)
    {
        selectedHero = hero;
        SelectedHeroLabel.text = hero != null ? GameInstance.Instance.HeroName(hero.UniqueName) : string.Empty;
    }

    public void OnTradeButtonClicked()
    {
        if (selectedHero == null)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_NoSelectedHeroPopUpMsg);
            return;
        }

        HeroData hero = selectedHero;
        bool isTutorial = hero == tutoHero;
        List<long> heroListToTrade = new List<long>();
        if (isTutorial == false)
        {
            heroListToTrade.Add(hero.InstanceID);
        }

        // A refusal (the hero does not meet the conditions) goes to the default failover.
        GameInstance.Instance.Network.MercenaryBroker.Trade(tradeSpec.UniqueID, heroListToTrade, isTutorial, isTutorial ? hero.UniqueName : null, delegate (MercenaryTradeResultInfo result)
        {
            GameInstance.Instance.PlayerData.HeroManager.Heroes.Remove(hero);
            SelectHero(null);
            SetCandidates();
            UiWinSimpleNotification.CreateA1(string.Format("{0}\n{1} x{2}  {3} x{4}", ConstString.UI_Acquired, ConstString.UI_Sorting_Honor, result.HonorPoint, ConstString.Gem, result.Gem));
        }, null);
    }

    public void OnCloseButtonClicked()
    {
        Hide();
    }
}
