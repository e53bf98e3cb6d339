/*
 * Keeps the floor's arcade game machines in step with the game room's level and with the server's
 * record of which hero uses each machine. FirstAddGameMachine and AddGameMachine turn the room
 * level into a machine count and a reward medal bonus percent, and append machines whose index
 * equals their list position. The use, cancel and complete requests send to the server and only
 * change account data, heroes and machines inside the response callback. Machines must exist
 * before LoadFromServer or a use response arrives, because both look them up by index.
 */
using Assets._02.Scripts.GameRoom.GameRoomGuest;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Arcade;
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Gameroom must be set, by FirstAddGameMachine or directly, before any level-based setting runs.
/// </summary>
public class GameMachineManager : MonoBehaviour
{
    public GameRoom_01_Actor Gameroom { get; set; }

    private List<GameMachine> gameMachinesInFloor = new List<GameMachine>();

    public float BasicRewardMedalPlusPercentValue; // 리워드 메달 % 증가 값
    private const int plusPercentApplyLevel = 6; //리워드 메달 % 추가 레벨 시기
    private const int firstPlusPercent = 5; //첫 % 계산시 5
    private float percentincrement = 1f; // 이후 증가되는 %
    private const int percentincrementChangeLevel = 11; //11레벨부터 0.5%씩 증가
    public int GameMachineCnt; // 게임머신 보유 개수
    private const int gameMachineMaxCnt = 5;

    public void RequestForUsingGameMachine(int gameMachineIndex, long heroId, Action successCallback)
    {
        ArcadeGuestSpec[] arcadeGuestSpecArray = GameInstance.Instance.ArcadeGuestSpec.ArcadeGuestSpecArray;

        GameMachineRequestInfo info = new GameMachineRequestInfo
        {
            GameMachineIndex = gameMachineIndex,
            UsingHeroId = heroId
        };

        // Account records are updated before UseGameMachine links hero and machine;
        // successCallback runs last.
        GameInstance.Instance.Network.GameRoom.UseGameMachine(info, responseInfo =>
        {
            AccountProcedure.IncreaseGameMachinePlayCnt(gameMachineIndex);
            AccountProcedure.SetGameMachineUseTime(responseInfo.StartTime);
            AccountProcedure.SetGameMachineRecommendConditionCheck(gameMachineIndex, responseInfo.GameMachineRecommendConditionCheck);
            AccountProcedure.SetGameMachineRecentUseHeroId(gameMachineIndex, heroId);

            UseGameMachine(responseInfo);

            if (successCallback != null) {
                successCallback();
            }
        });
    }

    public void RequestForCancellationUsingGameMachine(int gameMachineIndex, Action successCallback)
    {
        GameInstance.Instance.Network.GameRoom.CancelUsingGameMachine(new CancelUsingGameMachineRequestInfo
        {
            GameMachineIndex = gameMachineIndex
        }, delegate
        {
            // The machine index is also its list position, so it picks the machine directly.
            List<GameMachine> gameMachinesInFloor = GameInstance.Instance.GameMachineManager.GetGameMachinesInFloor();
            GameMachine gameMachine = gameMachinesInFloor[gameMachineIndex];

            // The hero's link to the machine is cleared first, then the machine's own state.
            gameMachine.User.ClearUsingGameMachine();

            gameMachine.Clear();

            if (successCallback != null)
            {
                successCallback();
            }
        });
    }

    public void RequestForCompleteGameMachine(int gameMachineIndex, int gemCost, int rewardMedal, Action successCallback)
    {
        GameInstance.Instance.Network.GameRoom.CompleteUsingGameMachine(new CompleteUsingGameMachineRequestInfo {
            GameMachineIndex = gameMachineIndex,
            GemCost = gemCost,
            RewardMedal = rewardMedal
        }, delegate
        {
            AccountProcedure.Pay(Inn.Network.API.Definitions.Types.CostType.Gem, gemCost);

            // Worked case: rewardMedal 10 with the recommend flag set and BonusMedal 3 gives 13
            // medals; the flag is then reset, so the bonus is paid once per use.
            int increaseMedal = rewardMedal;
            if (AccountProcedure.GetGameMachineRecommendConditionCheck(gameMachineIndex) == true)
            {
                ArcadeGuestSpec[] arcadeGuestSpecArray = GameInstance.Instance.ArcadeGuestSpec.ArcadeGuestSpecArray;
                increaseMedal += arcadeGuestSpecArray[gameMachineIndex].BonusMedal;

                AccountProcedure.SetGameMachineRecommendConditionCheck(gameMachineIndex, false);
            }

            AccountProcedure.IncreaseMedal(increaseMedal);

            List<GameMachine> gameMachinesInFloor = GameInstance.Instance.GameMachineManager.GetGameMachinesInFloor();
            GameMachine gameMachine = gameMachinesInFloor[gameMachineIndex];

            gameMachine.User.ClearUsingGameMachine();

            gameMachine.Clear();

            if (successCallback != null)
            {
                successCallback();
            }
        });
    }

    /// <summary>
    /// Below level 6 the percent is left unchanged. From level 6 it starts at 5 and adds one step
    /// per level above 6: 1 for the first six steps, then 0.5, returning to 1 after the 24th step.
    /// Level 12 gives 5+6=11, and level 13 gives 11.5.
    /// </summary>
    private void BasicRewardAndGameMachineCntSetting()
    {
        if (Gameroom.LvData.Level >= plusPercentApplyLevel)
        {
            BasicRewardMedalPlusPercentValue = firstPlusPercent;
            percentincrement = 1f;

            int increaseCnt = (Gameroom.LvData.Level - plusPercentApplyLevel);
            for (int count = 0; count < increaseCnt; ++count)
            {
                BasicRewardMedalPlusPercentValue += percentincrement;

                // The step changes after it is added, so the 0.5 applies from the seventh step on.
                if (count >= gameMachineMaxCnt && percentincrement == 1f)
                {
                    percentincrement = 0.5f;
                }
                if (count == (percentincrementChangeLevel * 2 + 1))
                {
                    percentincrement = 1f;
                }
            }
        }

        // The machine count equals the level, capped at 5; level 0 gives none.
        GameMachineCnt = Gameroom.LvData.Level;
        if (GameMachineCnt > gameMachineMaxCnt)
        {
            GameMachineCnt = gameMachineMaxCnt;
        }
    }

    /// <summary>
    /// Only adds machines up to the new count and never removes any, so existing machines and their
    /// users are kept.
    /// </summary>
    public void AddGameMachine()
    {
        BasicRewardAndGameMachineCntSetting();

        if (GameMachineCnt > gameMachinesInFloor.Count)
        {
            int addCnt = GameMachineCnt - gameMachinesInFloor.Count;

            for (int count = 0; count < addCnt; ++count)
            {
                // The new index is the current list count, so index and position stay equal.
                GameMachine gameMachine = new GameMachine(Gameroom, gameMachinesInFloor.Count);

                gameMachinesInFloor.Add(gameMachine);
            }
        }
    }

    public void FirstAddGameMachine(GameRoom_01_Actor gameroom)
    {
        Gameroom = gameroom;
        BasicRewardAndGameMachineCntSetting();

        // Assumes an empty list; calling this twice would append duplicate indexes.
        for (int count = 0; count < GameMachineCnt; ++count)
        {
            GameMachine gameMachine = new GameMachine(gameroom, count);

            gameMachinesInFloor.Add(gameMachine);
        }
    }

    public List<GameMachine> GetGameMachinesInFloor()
    {
        // A shallow copy: callers can't change the list, but they share the machine objects.
        List<GameMachine> gameMachines = new List<GameMachine>(gameMachinesInFloor);
        return gameMachines;
    }

    public void LoadFromServer(AccountInfo info)
    {
        LoadGameMachineInfo(info.GameMachineInfo);
    }

    private void LoadGameMachineInfo(Dictionary<int, UsingGameMachineInfo> gameMachineInfo)
    {
        // The dictionary key is ignored; the machine comes from the GameMachineIndex in each
        // value.
        foreach (KeyValuePair<int, UsingGameMachineInfo> pair in gameMachineInfo)
        {
            UsingGameMachineInfo usingGameMachineInfo = pair.Value;
            UseGameMachine(usingGameMachineInfo);
        }
    }

    private void UseGameMachine(UsingGameMachineInfo usingGameMachineInfo)
    {
        HeroData heroInSignatureForm = GameInstance.Instance.PlayerData.HeroManager.FindById(usingGameMachineInfo.UsingHeroId);

        GameMachine gameMachine = gameMachinesInFloor[usingGameMachineInfo.GameMachineIndex];
        // The start is the current local time, while the finish time comes from the server info.
        gameMachine.SetUser(heroInSignatureForm, TimeManager.Now, usingGameMachineInfo.FinishTime);

        heroInSignatureForm.SetUsingGameMachine(gameMachine);
    }
}
