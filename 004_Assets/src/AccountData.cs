/*
 * Holds the logged-in account's values, filled from a server AccountInfo by Set and then read and
 * changed in place, for example by AccountProcedure. Set overwrites every field from the packet
 * except AccountLang, which keeps its earlier value when the packet's language text does not
 * parse. The list fields hold the packet's own list instances, so later changes to them show in
 * both.
 */
using System;
using System.Collections.Generic;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The account's own values from the game server's AccountInfo.
/// </summary>
public class AccountData
{
    public string UserName;
    public long UserID;
    public string PrivateID;
    public LanguageType AccountLang;
    public long GemCount;
    public long ChargedGemCount;
    public long GoldCount;
    public long ChargedGoldCount;
    public bool IsExplorationTutoCleared;
    public long GameRoomMedal;
    /// <summary>
    /// Indexed by game machine index, as AccountProcedure reads and writes it; the length comes
    /// from the server and is not checked here.
    /// </summary>
    public List<int> GameMachinePlayCnt;
    public List<bool> GameMachineRecommendConditionCheck;
    public UTCDateTime GameMachineUseTime;
    public List<int> GameMachineRecommendConditionIndexList;
    public List<long> GameMachineRecentUseHeroId;
    public UTCDateTime GameRoomGuestInitTime;
    public long AdventPoint;
    public int Stamina;
    public EventInfo EventInfo;
    public List<string> ClearedScenarioDungeonStageNames = new List<string>();

    public void Set(AccountInfo accountInfo)
    {
        this.UserName = accountInfo.name;
        this.UserID = accountInfo.userId;
        this.PrivateID = accountInfo.accountId;
        this.GemCount = accountInfo.gem;
        this.ChargedGemCount = accountInfo.paidgem;
        this.GoldCount = accountInfo.gold;
        this.ChargedGoldCount = accountInfo.paidgold;
        this.IsExplorationTutoCleared = accountInfo.IsExplorationTutoCleared;
        this.AdventPoint = accountInfo.adventpoint;
        this.Stamina = accountInfo.stamina;
        // A missing list from the server becomes an empty one, so readers can count and search it
        // without a null check.
        this.ClearedScenarioDungeonStageNames = accountInfo.ClearedScenarioDungeonStageNames ?? new List<string>();
        LanguageType accountLang;
        // Enum.TryParse matches member names case-sensitively here; on failure the old AccountLang
        // stays, which on a new object is the enum's zero value.
        if (Enum.TryParse(accountInfo.language, out accountLang))
        {
            this.AccountLang = accountLang;
        }
        this.GameRoomMedal = accountInfo.gameroommedal;
        // Unlike ClearedScenarioDungeonStageNames, these lists are stored as sent, so a missing
        // one stays null.
        this.GameMachinePlayCnt = accountInfo.GameMachinePlayCnt;
        this.GameMachineRecommendConditionCheck = accountInfo.GameMachineRecommendConditionCheck;
        this.GameMachineUseTime = accountInfo.GameMachineUseTime;
        this.GameMachineRecommendConditionIndexList = accountInfo.GameMachineRecommendConditionIndexList;
        this.GameMachineRecentUseHeroId = accountInfo.GameMachineRecentUseHeroId;
        this.GameRoomGuestInitTime = accountInfo.GameRoomGuestInitTime;
        this.EventInfo = accountInfo.EventInfo;
    }
}
