/*
 * Static helpers shared by the game machine rows. They open the result popup with any bonus
 * medals, rebuild the guest tab when the game room window is open, install a one-shot escape-key
 * handler and look up the hero using a machine.
 */
using Inn.Network.API.Definitions.Spec;
using System.Collections.Generic;
using UnityEngine;

public class UiGameMachineItemProcedure
{
    public static void UiWinPopUpGameMachineResultCreate(int totalBasicRewardMedal, int gameMachineIndex, Inn.Network.API.Definitions.Spec.Arcade.ArcadeGuestSpec[] arcadeGuestSpecArray)
    {
        int BonusRewardMedal = 0;

        // The bonus is added only when the recommended condition check passes for this machine;
        // otherwise it stays 0.
        if (AccountProcedure.GetGameMachineRecommendConditionCheck(gameMachineIndex) == true) { BonusRewardMedal = arcadeGuestSpecArray[gameMachineIndex].BonusMedal; }

        // The handler is set before the popup opens, so pressing escape there rebuilds the guest
        // tab as well as closing it.
        ExternalInputController.Instance.SetEscapeKeyEvent(UiGameRoomGuestEscapeKeySet);
        UiWinPopUpGameMachineResult.Create(totalBasicRewardMedal, BonusRewardMedal, gameMachineIndex);
    }

    public static void UiGameRoomGuestTabInit()
    {
        UiWinGameRoom uiWinGameRoom = MainUiConnector.Instance.WindowStack.FindWindow<UiWinGameRoom>();
        if (uiWinGameRoom != null)
        {
            uiWinGameRoom.UiGameRoomGuestTabController.Init();
        }
    }

    public static void UiGameRoomGuestEscapeKeySet()
    {
        UiWinGameRoom uiWinGameRoom = MainUiConnector.Instance.WindowStack.FindWindow<UiWinGameRoom>();
        if (uiWinGameRoom != null)
        {
            uiWinGameRoom.UiGameRoomGuestTabController.Init();
        }

        GameInstance.OnEscapeKeyPressed();
        // Clearing the handler after running it makes it fire once per result popup.
        ExternalInputController.Instance.ResetEscapeKeyEvent();
    }

    public static long HeroInstanceIdReturn(int gameMachineIndex)
    {
        List<Assets._02.Scripts.GameRoom.GameRoomGuest.GameMachine> gameMachinesInFloor = GameInstance.Instance.GameMachineManager.GetGameMachinesInFloor();
        Assets._02.Scripts.GameRoom.GameRoomGuest.GameMachine gameMachine = gameMachinesInFloor[gameMachineIndex];
        // The machine at this index must have a user; an idle machine has a null User and this
        // line throws.
        long heroInstanceIndex = gameMachine.User.InstanceID;
        return heroInstanceIndex;
    }
}
