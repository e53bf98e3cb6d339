/*
 * Provides the party-selection popup for an advent dungeon stage, extending the generic dungeon
 * party selection. Init runs the base setup first. It then shows the owned count of item 100001
 * and the stage's ticket and stamina costs, and loads that item's icon into two textures. The two
 * enter buttons each set the inherited checkTicket and checkStamina flags, one true and the other
 * false, before asking the attached ConditionChecker to check conditions on this game object.
 */
using UnityEngine;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;

public class UiWinPopUpAdventDungeonPartySelection : UIWinPopUpDungeonPartySelection {

    public UILabel TicketTextLabel;
    public UILabel TicketValueLabel;
    public UILabel AcquireTicketValueLabel;
    public UILabel AcquireStaminaValueLabel;
    public UILabel TicketEnterButtonLabel;

    public UITexture AdventTicketTipBox;
    public UITexture AdventTicketButton;

    AdventDungeonStageSpec stageSpec;
    int ticketCount = 0;

    public static UiWinPopUpAdventDungeonPartySelection Create(AdventDungeonStageSpec spec)
    {
        var ui = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/AdventDungeon/WinPopUpAdventDungeonPartySelection")
            as UiWinPopUpAdventDungeonPartySelection;

        ui.Init(spec);
        ui.Show();
        return ui;
    }

    void Init(AdventDungeonStageSpec spec)
    {
        // The shared base setup runs before the advent-specific labels are filled in.
        base.Init(spec);
        this.stageSpec = spec;
        // The count is read once here and is not refreshed while the window stays open. The same
        // id is used for the icon below, so change both together.
        ticketCount = GameInstance.Instance.PlayerData.InventoryData.GetMiscItemTotalCount(100001);

        TicketTextLabel.text = ConstString.UI_AvailableAdventTickets;
        TicketValueLabel.text = ticketCount.ToString();
        AcquireTicketValueLabel.text = spec.RequireActingticket.ToString();
        AcquireStaminaValueLabel.text = spec.RequireActingpower.ToString();
        TicketEnterButtonLabel.text = ConstString.UI_AdventDungeonEnterWithTicket;

        string tipImage = GameInstance.Instance.ItemGenSpec.FindBaseSpec(100001).IconName;

        // These coroutines run on ResourceManager rather than on this window, so they follow that
        // component's lifetime. One icon name feeds both textures.
        GameInstance.Instance.ResourceManager.StartCoroutine(
            GameInstance.Instance.ItemIconTextureResourceManager.SetTextureCoroutine(AdventTicketTipBox, tipImage));
        GameInstance.Instance.ResourceManager.StartCoroutine(
            GameInstance.Instance.ItemIconTextureResourceManager.SetTextureCoroutine(AdventTicketButton, tipImage));
    }

    public void OnTicketEnterButtonClicked()
    {
        // Exactly one flag is set before CheckConditions runs, so the check sees which entry
        // button was pressed.
        checkStamina = false;
        checkTicket = true;
        base.GetComponent<ConditionChecker>().CheckConditions(this.gameObject);
    }

    public void OnStaminaEnterButtonClicked()
    {
        // This mirrors the ticket handler with the flags swapped.
        checkStamina = true;
        checkTicket = false;
        base.GetComponent<ConditionChecker>().CheckConditions(this.gameObject);
    }

}
