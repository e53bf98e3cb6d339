using System.Collections.Generic;
using Inn.Base.Common.Constant;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec.Battle.Stage;
using UnityEngine;

/// <summary>
/// The party that enters a stage: the player's heroes that are in no party, up to a full party. Its
/// ConditionChecker checks what entering costs (the stage's stamina when checkStamina is set, its
/// tickets when checkTicket is) and that there is a party; the stage is then entered.
/// </summary>
public class UIWinPopUpDungeonPartySelection : UiWindow, IConditionCheckable
{
    private const int FullPartySize = 5;

    public UILabel StaminaValueLabel;
    public UILabel PartyMembersLabel;

    protected bool checkStamina;
    protected bool checkTicket;

    private StageSpec targetStageSpec;
    private List<HeroData> partyMembers = new List<HeroData>();

    public static UIWinPopUpDungeonPartySelection Create(StageSpec spec)
    {
        var ui = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Dungeon/WinPopUpDungeonPartySelection")
            as UIWinPopUpDungeonPartySelection;

        ui.Init(spec);
        ui.Show();
        return ui;
    }

    protected void Init(StageSpec spec)
    {
        this.targetStageSpec = spec;
        this.checkStamina = true;
        this.checkTicket = false;

        this.partyMembers = GameInstance.Instance.PlayerData.HeroManager.Heroes.FindAll(hero => hero.OwnerPartyID == 0);
        if (this.partyMembers.Count > FullPartySize)
        {
            this.partyMembers.RemoveRange(FullPartySize, this.partyMembers.Count - FullPartySize);
        }

        StaminaValueLabel.text = GameInstance.Instance.PlayerData.AccountData.Stamina.ToString();
        PartyMembersLabel.text = string.Join(", ", this.partyMembers.ConvertAll(hero => GameInstance.Instance.HeroName(hero.UniqueName)));
    }

    public bool IsConditionMet()
    {
        if (this.partyMembers.Count == 0)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_NoSelectedHeroPopUpMsg);
            return false;
        }
        if (this.checkStamina && GameInstance.Instance.PlayerData.AccountData.Stamina < this.targetStageSpec.RequireActingpower)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_NotEnoughStaminaDesc);
            return false;
        }
        if (this.checkTicket && GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(SharedConstants.AdventTicketBaseIndex) < ((AdventDungeonStageSpec)this.targetStageSpec).RequireActingticket)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_NotEnoughTicketDesc);
            return false;
        }
        return true;
    }

    /// <summary>
    /// Enters an advent stage with the party, paying with tickets or stamina as chosen, or a
    /// scenario stage with stamina; the party's heroes then belong to the party the server made.
    /// </summary>
    public void ConditionCheckSuccessHandler()
    {
        AdventDungeonStageSpec adventStageSpec = this.targetStageSpec as AdventDungeonStageSpec;
        if (adventStageSpec == null)
        {
            ScenarioDungeonEnterInfo scenarioRequestInfo = new ScenarioDungeonEnterInfo
            {
                TargetStageSpec = this.targetStageSpec.UniqueName,
                PartyMembers = this.partyMembers.ConvertAll(hero => hero.InstanceID),
            };
            GameInstance.Instance.Network.ScenarioDungeon.Enter(scenarioRequestInfo,
                permitInfo => this.OnEntered(permitInfo.UsedAP, permitInfo.PartyID));
            return;
        }
        bool useTicket = this.checkTicket;
        AdventDungeonEnterInfo requestInfo = new AdventDungeonEnterInfo
        {
            TargetStageSpec = adventStageSpec.UniqueName,
            PartyMembers = this.partyMembers.ConvertAll(hero => hero.InstanceID),
            IsUseTicket = useTicket,
        };
        GameInstance.Instance.Network.AdventDungeon.Enter(requestInfo, delegate (AdventDungeonEnterPermitInfo permitInfo)
        {
            if (useTicket)
            {
                GameInstance.Instance.PlayerData.InventoryData.RemoveMiscItem(SharedConstants.AdventTicketBaseIndex, adventStageSpec.RequireActingticket);
            }
            this.OnEntered(permitInfo.UsedAP, permitInfo.PartyID);
        });
    }

    /// <summary>
    /// The server let the party in: its stamina is paid, its heroes belong to the new party.
    /// </summary>
    private void OnEntered(int usedAP, long partyID)
    {
        GameInstance.Instance.PlayerData.AccountData.Stamina -= usedAP;
        foreach (HeroData hero in this.partyMembers)
        {
            hero.OwnerPartyID = partyID;
        }
        this.Hide();
    }
}
