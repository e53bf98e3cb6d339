/*
 * Builds the guest tab's machine list and runs the periodic reset of play counts and recommended
 * conditions. Init first asks the manager to add machines, then creates one row payload per
 * machine index, from 0 to the count minus 1. The reset requests new data from the server, stores
 * it in the account and refreshes any open views. It then schedules itself again at the returned
 * init time.
 */
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;

using System.Collections.Generic;

using UnityEngine;

public class UiGameRoomGuest : MonoBehaviour
{
    public AdvenceListContent GameMachineList;

    public void Init()
    {
        GameInstance.Instance.GameMachineManager.AddGameMachine();
        // The count is read after AddGameMachine, so rows cover any machines it added.
        int gameMachineCnt = GameInstance.Instance.GameMachineManager.GameMachineCnt;

        List<object> datas = new List<object>();
        for (int count = 0; count < gameMachineCnt; ++count)
        {
            UiGameMachineItem.Data d = new UiGameMachineItem.Data();

            d.GameMachineIndex = count;
            datas.Add(d);
        }

        GameMachineList.SetData(datas, true);
    }

    public static void GameMachinePlaycntAndRecommendConditionInitialization()
    {  
        GameInstance.Instance.Network.GameRoom.GameMachinePlaycntAndRecommendConditionInitialization(responseInfo =>
        {
            // The new init time is stored first, because the rescheduling at the end of this
            // callback reads it back from the account data.
            AccountProcedure.SetGameRoomGuestInitTime(responseInfo.InitTime);
            AccountProcedure.ClearGameMachinePlayCnt();
            AccountProcedure.SetGameMachineRecommendCondition(responseInfo.ArcadeGuestConditionSpecIndexList);

            UiWinGameRoom uiWinGameRoom = MainUiConnector.Instance.WindowStack.FindWindow<UiWinGameRoom>();
            if (uiWinGameRoom != null)
            {
                uiWinGameRoom.UiGameRoomGuestTabController.Init();
            }

            // An index of -1 means the selection popup has no target machine, so it is not
            // refreshed.
            if (UiWinPopUpSelectGameMachineUser.UiWinPopUpSelectGameMachineUserOnTarget != null &&
                UiWinPopUpSelectGameMachineUser.OnTargetGameMachineIndex != -1)
            {
                UiWinPopUpSelectGameMachineUser.UiWinPopUpSelectGameMachineUserOnTarget.Init(UiWinPopUpSelectGameMachineUser.OnTargetGameMachineIndex);
            }

            // Re-registering inside the response callback keeps the reset going: each reply
            // schedules the next request for the new init time.
            GameInstance.Instance.RealTimeEventManager.RegisterInstantEvent(
                GameInstance.Instance.PlayerData.AccountData.GameRoomGuestInitTime,
                GameMachinePlaycntAndRecommendConditionInitialization);
        });
    }
}
