/*
 * Applies changes the server has already accepted to the logged-in account's values in memory;
 * nothing here talks to the server. Every member reaches the account through the Account property,
 * so each call acts on whatever AccountData PlayerData holds at that moment. Gems are the only
 * payable balance: CanPay and Pay throw ArgumentException for any other cost type. The game
 * machine methods index the per-machine lists directly, so an index beyond the server's list
 * throws ArgumentOutOfRangeException.
 */
using System;
using System.Collections.Generic;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// Changes to the logged-in account's values (PlayerData.AccountData) after the game server
/// accepted them.
/// </summary>
public static class AccountProcedure
{
    /// <summary>
    /// Looked up on every use, so a replaced AccountData is picked up without caching.
    /// </summary>
    private static AccountData Account
    {
        get { return GameInstance.Instance.PlayerData.AccountData; }
    }

    /// <summary>
    /// Inclusive: with 100 gems, an amount of 100 returns true.
    /// </summary>
    public static bool CanPay(CostType costType, int amount)
    {
        switch (costType)
        {
            case CostType.Gem:
                return Account.GemCount >= amount;
            default:
                throw new ArgumentException("No account balance of " + costType);
        }
    }

    public static void Pay(CostType costType, int amount)
    {
        switch (costType)
        {
            case CostType.Gem:
                // Pay does not check the balance itself: 30 gems paying 50 leaves -20.
                Account.GemCount -= amount;
                break;
            default:
                throw new ArgumentException("No account balance of " + costType);
        }
    }

    public static void IncreaseMedal(int amount)
    {
        Account.GameRoomMedal += amount;
    }

    public static void IncreaseGameMachinePlayCnt(int gameMachineIndex)
    {
        // Changes the stored list in place; the element at that index must already exist.
        Account.GameMachinePlayCnt[gameMachineIndex]++;
    }

    public static void ClearGameMachinePlayCnt()
    {
        // Zeroes every count but keeps the list's length, one entry per machine.
        for (int index = 0; index < Account.GameMachinePlayCnt.Count; ++index)
        {
            Account.GameMachinePlayCnt[index] = 0;
        }
    }

    public static void SetGameMachineUseTime(UTCDateTime useTime)
    {
        Account.GameMachineUseTime = useTime;
    }

    public static bool GetGameMachineRecommendConditionCheck(int gameMachineIndex)
    {
        return Account.GameMachineRecommendConditionCheck[gameMachineIndex];
    }

    public static void SetGameMachineRecommendConditionCheck(int gameMachineIndex, bool check)
    {
        Account.GameMachineRecommendConditionCheck[gameMachineIndex] = check;
    }

    public static void SetGameMachineRecommendCondition(List<int> arcadeGuestConditionSpecIndexList)
    {
        // Keeps the caller's list instance, so later changes to it by the caller show here.
        Account.GameMachineRecommendConditionIndexList = arcadeGuestConditionSpecIndexList;
    }

    public static long GetGameMachineRecentUseHeroId(int gameMachineIndex)
    {
        return Account.GameMachineRecentUseHeroId[gameMachineIndex];
    }

    public static void SetGameMachineRecentUseHeroId(int gameMachineIndex, long heroId)
    {
        Account.GameMachineRecentUseHeroId[gameMachineIndex] = heroId;
    }

    public static void SetGameRoomGuestInitTime(UTCDateTime initTime)
    {
        Account.GameRoomGuestInitTime = initTime;
    }
}
