/*
 * Plain data shapes live in one namespace: a large account snapshot, plus small classes for
 * quests, alchemy work, arena and infinite-mode status, pub requests, parties, purchases, logging
 * and training-room steps. Only PartyInfo and InfinitePartyInfo have constructors; every other
 * class is just public fields or auto-properties that callers fill and read. AccountInfo ties most
 * of it together by holding lists, dictionaries and nested objects of the other classes, such as
 * PartyInfo, PubRequestInfo, MainQuestInfo and AlchemyProductionInfo. Reference-typed members
 * start as null unless a constructor sets them, so readers must check them before use.
 */
using System;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.PacketInfo
{
    /// <summary>
    /// Account snapshot with one public field per value. Nothing is initialised here, so after new
    /// AccountInfo() every string, list, dictionary and nested object is null, every number is 0
    /// and every bool is false. The dictionaries use different key types (string, long, int or an
    /// enum), so a lookup must pass the key type its field declares.
    /// </summary>
    public class AccountInfo
    {
        public string accountId;
        /// <summary>
        /// userId is a 64-bit long, while RALRIVIKLogUserInfo.GameUserID is an int; a value above
        /// 2,147,483,647 fits here but needs an explicit narrowing cast there.
        /// </summary>
        public long userId;
        public string name;
        public gartaVel.Engine.Time.UTCDateTime name_timestamp;
        public long guildId;		
        public string language;
        public int level;
        public long exp;
        public int confirmedLevel;
        public long mileage;
        /// <summary>
        /// The currency-like counters from here down are long. The int reward fields in
        /// ClearMainQuestResultInfo, CompletePubRequestResultInfo and AdventDungeonReturnPermitInfo
        /// widen implicitly when added to them, so 2,000,000,000 + 500,000,000 stays exact here.
        /// </summary>
        public long gold;
        public long gameroommedal;
        public long gem;
        public long paidgold;
        public long paidgem;
        public long infiniteCoin;
        public long adventpoint;
        public int invensizeequip;
        public int invensizematerial;
        public int invenSizeHero;
        public int maxpartysize;
        public string sortingmethodhero;
        public int stamina;
        public gartaVel.Engine.Time.UTCDateTime stamina_next_supply_time;
        public long friendshippoint;
        public gartaVel.Engine.Time.UTCDateTime AccountCreateTime;
        public gartaVel.Engine.Time.UTCDateTime lastLoginTime;
        /// <summary>
        /// These two flags are independent bools; this class does not tie their values together.
        /// </summary>
        public bool isHighLoginUser;
        public bool isLowLoginUser;
        public string sortingmethoditem;
		public int ActingpowerDecreaseTimePassive;
		public int ActingpowerIncreaseValuePassive;

		/// <summary>
		/// HeroInventory, LevelInventory and the two item inventories are keyed by string, while
		/// FloorReinforceStatus is keyed by long. EquipItemInventory and MiscItemInventory share
		/// the ItemInfo value type, so an item's category is known only from which dictionary holds
		/// it.
		/// </summary>
		public Dictionary<string, HeroInfo> HeroInventory;
		public Dictionary<string, LevelInfo> LevelInventory;
		public Dictionary<long, FloorReinforceStatusInfo> FloorReinforceStatus;
		public Dictionary<string, ItemInfo> EquipItemInventory;
        public Dictionary<string, ItemInfo> MiscItemInventory;
        /// <summary>
        /// These are Lists, so the same region or stage name can appear more than once unless the
        /// filling code prevents it. UnlockedMaxScenarioDungeonStageName is a separate single
        /// string and is not derived from the list.
        /// </summary>
        public List<int> UnlockedExplorationRegions;
        public List<string> UnlockedScenarioDungeonStageNames;
        public string UnlockedMaxScenarioDungeonStageName;
        public List<string> ClearedScenarioDungeonStageNames;
        public List<string> ClearedAdventDungeonStageNames;
		/// <summary>
		/// FreePurchaseHistoryInfo, like DailyReceiptProductServiceInfo below, comes from the
		/// Server.Definitions.PacketInfo namespace rather than this one.
		/// </summary>
		public Dictionary<int, Server.Definitions.PacketInfo.FreePurchaseHistoryInfo> FreePurchaseHistory;

		public Dictionary<string, ModifyWorkInfo> ItemOptionModifyWork;
		/// <summary>
		/// The field has the same name as its type, as do several fields below
		/// (GuerrillaDungeonOpenInfo, PartyInfo, PubRequestInfo, EventInfo and others). C# allows
		/// this and still resolves the name to the type where a type is expected.
		/// </summary>
		public Dictionary<string, ConsignmentSaleInfo> ConsignmentSaleInfo;
		public Dictionary<int, HeroTrainingInfo> TrainingRoomInfo;
        /// <summary>
        /// PartiesInExploration is an unkeyed List, so finding a given party means scanning it.
        /// </summary>
        public List<ExplorationInfo> PartiesInExploration;
        public Dictionary<int, UsingBedInfo> BedInfo;
        public Dictionary<long, BedroomBuffInfo> BedroomBuffs;
        public Dictionary<int, UsingGameMachineInfo> GameMachineInfo;
        /// <summary>
        /// GameMachinePlayCnt, GameMachineRecommendConditionCheck and
        /// GameMachineRecommendConditionIndexList are separate lists. Nothing here keeps their
        /// lengths equal, so check each list's own Count before indexing.
        /// </summary>
        public List<int> GameMachinePlayCnt;
        public List<bool> GameMachineRecommendConditionCheck;
        public gartaVel.Engine.Time.UTCDateTime GameMachineUseTime;
        public List<int> GameMachineRecommendConditionIndexList;
        public List<long> GameMachineRecentUseHeroId;
        public gartaVel.Engine.Time.UTCDateTime GameRoomGuestInitTime;
        public List<int> GameRoomClearingHouseItemPurchaseCnt;
        public gartaVel.Engine.Time.UTCDateTime GameRoomClearingHouseInitTime;
        public int GameRoomClearingHouseDailyItemIndex;
        public string CurrentTutorialName;
        public List<string> ClearedTutorialNames;
        public bool IsExplorationTutoCleared;
        public bool IsHonorShopTutoCleared;
        public bool IsShopTutoCleared;
        public bool ShowSynopsisFlag;
        public long QuestScore;
        /// <summary>
        /// Mission progress is stored as string-keyed int states, with cleared entries kept as int
        /// lists. The weekly group has an extra WeeklyMissionList besides its states and clear
        /// list.
        /// </summary>
        public Dictionary<string, int> MissionStates;
        public List<int> AchievementClearList; 
        public Dictionary<string, int> DailyMissionStates;
		public List<int> DailyMissionClearList;
        public Dictionary<string, int> WeeklyMissionStates;
		public List<int> WeeklyMissionList;
		public List<int> WeeklyMissionClearList;
        /// <summary>
        /// A Dictionary keeps one time per key. Writing an existing key through the indexer
        /// replaces its time, while Add with that key throws ArgumentException.
        /// </summary>
        public Dictionary<string, gartaVel.Engine.Time.UTCDateTime> MaintenanceExpenses;
        public int WeeklyDungeonClearedCount;
        public int WeeklyDungeonResetCount;
        public gartaVel.Engine.Time.UTCDateTime WeeklyDungeonClearedTime;
        public bool WeeklyDungeonListRefreshed;
        public Dictionary<string, GuerrillaDungeonOpenInfo> GuerrillaDungeonOpenInfo;
        public gartaVel.Engine.Time.UTCDateTime EventDungeonClearedTime;
        public MercenaryBrokerInfo MercenaryBroker;

        public List<string> CollectedHeroSet;
        public List<string> MaxLevelHeroSet;
        public Dictionary<long, AccountMascotInfo> AccountMascotUnlockState;
        public AccountMascotInfo AccountMascot;

        /// <summary>
        /// There is one remembered formation id per mode. Each is a long that reads 0 on a new
        /// object.
        /// </summary>
        public long RecentlyUsedFormationID;
        public long RecentlyUsedFormationIDOnBasicArena;
        public long RecentlyUsedFormationIDOnHonorArena;
        public long RecentlyUsedFormationIDOnInfinite;

		/// <summary>
		/// Both party maps are keyed by long, the same type as PartyInfo.InstanceID and
		/// InfinitePartyInfo.InstanceID. FormationInventory is a plain int list.
		/// </summary>
		public Dictionary<long, PartyInfo> PartyInfo;
        public Dictionary<long, InfinitePartyInfo> InfinitePartyInfo;
        public List<int> FormationInventory;

        public Dictionary<long, RestaurantProductionInfo> RestaurantProductionInfo;
        /// <summary>
        /// BlacksmithWorkInfo uses the same ModifyWorkInfo value type as ItemOptionModifyWork, but
        /// is keyed by long where that one is keyed by string.
        /// </summary>
        public Dictionary<long, ModifyWorkInfo> BlacksmithWorkInfo;
		public Dictionary<long, AlchemyProductionInfo> AlchemyProductionInfo;

        public PubRequestInfo PubRequestInfo;
        public bool PubRequestRefreshed;

        public Dictionary<int, Server.Definitions.PacketInfo.DailyReceiptProductServiceInfo> DailyReceiptProductServices;
        public AdventQuestInfo AdventQuestInfo;
        public MainQuestInfo MainQuestInfo;
        public EventQuestInfo EventQuestInfo;

        /// <summary>
        /// Each enum key maps to its own list of times. A key present with a null list is distinct
        /// from an absent key, so both cases need handling.
        /// </summary>
        public Dictionary<BoostWorkType, List<gartaVel.Engine.Time.UTCDateTime>> BoostTimeController;

        /// <summary>
        /// Only the scenario entry is kept per int key; the weekly, guerrilla and event entries
        /// below are single strings.
        /// </summary>
        public Dictionary<int, string> RecentlyEnteredScenarioDungeon;
        public string RecentlyEnteredWeeklyDungeon;
        public string RecentlyEnteredGuerrillaDungeon;
        public string RecentlyEnteredEventDungeon;

        /// <summary>
        /// Purchase time and purchase count are two separate int-keyed maps, so a product key can
        /// appear in one and not the other.
        /// </summary>
        public Dictionary<int, gartaVel.Engine.Time.UTCDateTime> PackageProductPurchaseTime;
        public Dictionary<int, int> PackageProductPurchaseCount;

        public EventInfo EventInfo;
        public int HeroMaxLevelCount;
        public int HeroMaxLevelCountLastReward;

		public List<int> BonusReceivedGemPackageIndex;
		public List<int> CollectEventReceivedRewards;

        #region HonorArena
        public gartaVel.Engine.Time.UTCDateTime HonorArenaNextFreeMatchingListRefreshCountRefillTime;
        public int HonorArenaFreeMatchingListRefreshCount;

        public int HonorArenaSuperGrandSlamSeasonIndex;
        public int HonorArenaSuperGrandSlamRuneUniqueIndex;
        public gartaVel.Engine.Time.UTCDateTime HonorArenaSuperGrandSlamRuneSaleEndTime;
        public bool HasNewHonorArenaSuperGrandSlamRune;
        public string HonorArenaSuperGrandSlamRunePrefix;

        public string HonorArenaWinnerMascotCharacterUniqueName;
        public int HonorArenaSeasonIndoexOfMascotCharacter;
        public string HonorArenaWinnerName;
        #endregion

        public bool HasUnfinishedDungeonRecord;

        #region Guild
        /// <summary>
        /// GuildFloorType is named through its full namespace. Each floor type maps to a list of
        /// longs, which is null until created.
        /// </summary>
        public Dictionary<Inn.Network.API.Definitions.Types.GuildFloorType, List<long>> GuildReinforceStatus;
        public List<long> GuildExplorationStatus;
        #endregion

        #region StatisticsInfo
        /// <summary>
        /// Birth year and month are plain ints that read 0 when unset; no range such as 1 to 12 is
        /// enforced here.
        /// </summary>
        public int UserBirthYear;
        public int UserBirthMonth;
        public bool UseAutoSkillAtScenarioDungeon;
        public bool UseAutoSkillAtGuerrillaDungeon;
        public bool UseAutoSkillAtWeeklyDungeon;
        public bool UseAutoSkillAtInfiniteDungeon;
        public bool UseAutoSkillAtEventDungeon;
        public bool UseAutoSkillAtPvP;
        public bool UseAutoSkillAtGuildRaidDungeon;

        public bool HasRatedThisGame;

        public bool PlayedHonorWorld;
        public bool IsHonorWorldFirstEntered;
        public bool IsGuildRaidEntered;
        public bool InviteCodeEntered;
        #endregion

        public Dictionary<int, int> CashDiscountProductPurchaseCount;

        /// <summary>
        /// Each touch-event count is paired with a last-acquired time, and the guerrilla clear
        /// limit is paired with a last-reset time. Nothing here resets the counts.
        /// </summary>
        public int TouchEventGoldAcquiredCount;
        public gartaVel.Engine.Time.UTCDateTime LastTouchEventGoldTime;
        public int TouchEventGemAcquiredCount;
        public gartaVel.Engine.Time.UTCDateTime LastTouchEventGemTime;
        public int GuerrillaDungeonClearLimitCount;
        public gartaVel.Engine.Time.UTCDateTime LastGuerrillaClearLimitCountResetTime;
        public bool ArenaRewardEventActivated;

        public List<string> FacebookInvitedFriendsList;

        public gartaVel.Engine.Time.UTCDateTime D1RetentionRewardEventBeginTime;
        public bool D1RetentionRewardPossible;
        public string D1RetentionRewardHeroName;
        public int D1RetentionRewardItemIndex;

        public bool ShowStarterPackagePopup;
        public bool ShowMonthlyPackagePopup;
        public gartaVel.Engine.Time.UTCDateTime ShowStarterPackagePopupExpireTime;

        public int LoginCount;

        /// <summary>
        /// ArenaTicket and ArenaTicketNextRefillTime are separate copies from
        /// ArenaStatusInfo.Ticket and TicketNextRefillTime; nothing links the two.
        /// </summary>
        public int ArenaTicket;
        public int HonorArenaTicket;
        public gartaVel.Engine.Time.UTCDateTime ArenaTicketNextRefillTime;
    }

    /// <summary>
    /// AccountMascotInfo is shared by AccountInfo, ArenaPlayerInfo, InfinitePlayerInfo and
    /// InfiniteRankerShortProfile. Grade defaults to the enum's zero value when unset.
    /// </summary>
    public class AccountMascotInfo
    {
        public int SetID { get; set; }
        public Types.HeroGrade Grade { get; set; }
    }

    /// <summary>
    /// ClearedQuests and CurrentQuest stay null until assigned; GroupID reads 0.
    /// </summary>
    public class AdventQuestInfo
    {
        public int GroupID;
        public List<int> ClearedQuests;
        public CurrentAdventQuestInfo CurrentQuest;
    }
    public class CurrentAdventQuestInfo
    {
        public Spec.AdventQuestType QuestType;
        public int CurrentQuestIndex;
        public int CurrentProgress;
    }

    /// <summary>
    /// StartAdventQuestInfo and CompleteAdventQuestInfo have identical members, a single int
    /// QuestID, so only the class used tells them apart.
    /// </summary>
    public class StartAdventQuestInfo
    {
        public int QuestID;
    }

    public class CompleteAdventQuestInfo
    {
        public int QuestID;
    }

    public class CompleteAdventQuestResultInfo
    {
        public List<ItemInfo> Rewards;
    }

	// 작업장 - 연금술
	public class AlchemyProductionInfo
	{
		/// <summary>
		/// InstanceID is a long, matching the long key of AccountInfo.AlchemyProductionInfo and the
		/// WorkInstanceID of the complete, cancel and boost classes below.
		/// </summary>
		public long InstanceID;
		public int SpecIndex;
		public List<long> WorkersID;

		public gartaVel.Engine.Time.UTCDateTime StartTime;
		public gartaVel.Engine.Time.UTCDateTime FinishTime;

		public int Count;
	}

	/// <summary>
	/// This class carries the same WorkersID, SpecIndex and Count members as AlchemyProductionInfo,
	/// but has no InstanceID or times.
	/// </summary>
	public class StartAlchemyProductionRequestInfo
	{
		public List<long> WorkersID;
		public int SpecIndex;
		public int Count;
	}

	public class CompleteAlchemyProductionRequestInfo
	{
		public long WorkInstanceID;
		/// <summary>
		/// UseGem is an int here and in AlchemyProductInfo, whereas ArenaBeginRequestInfo.UseGem is
		/// a bool.
		/// </summary>
		public int UseGem;
	}

	public class CancelAlchemyProductionRequestInfo
	{
		public long WorkInstanceID;
	}

	public class BoostAlchemyProductionRequestInfo
	{
		public long WorkInstanceID;
	}

	public class AlchemyProductInfo
	{
		public List<long> WorkersID;

		public ItemInfo ResultProduct;
		public int UseGem;
	}
    
    public class ArenaBeginRequestInfo
    {
        /// <summary>
        /// The party is carried twice, as a PartyInfo object and as a separate long array; arrays
        /// have a fixed length once created.
        /// </summary>
        public PartyInfo PartyInfo { get; set; }
        public long[] DungeonPartyInfo { get; set; }
        public bool UseGem { get; set; }
        public int HelpItemUniqueIndex { get; set; }
    }

    /// <summary>
    /// Start and End are plain longs; this class does not check their order.
    /// </summary>
    public class ArenaLeaderboardSelectRequestInfo
    {
        public long Start { get; set; }
        public long End { get; set; }        
    }

    public class ArenaPlayerInfo
    {
        public long UserID { get; set; }
        public int Score { get; set; }
        public long Rank { get; set; }

        public AccountMascotInfo Mascot { get; set; }
        /// <summary>
        /// Party (a HeroInfo array) and PartyInfo are set independently, so either can be null
        /// while the other is filled.
        /// </summary>
        public HeroInfo[] Party { get; set; }
        public bool IsDummy { get; set; }
        public string UserName { get; set; }

        public PartyInfo PartyInfo { get; set; }
    }

    public class ArenaSeasonRewardInfo
    {
        public string SeasonID { get; set; }
        public long Rank { get; set; }
        public long Total { get; set; }
        /// <summary>
        /// The arena reward carries a CostType with an int amount, while InfiniteSeasonRewardInfo
        /// carries only an int GemReward.
        /// </summary>
        public Types.CostType CostType { get; set; }
        public int RewardAmount { get; set; }
    }

    /// <summary>
    /// Both regions live on one class, so any property left unfilled reads as null, 0 or false.
    /// SeasonID and CurrentSeasonID are separate strings.
    /// </summary>
    public class ArenaStatusInfo
    {
        #region 요청값 회신
        public int Score { get; set; }
        public long Rank { get; set; }        
        public long TotalRank { get; set; }

        public int Ticket { get; set; }
        public gartaVel.Engine.Time.UTCDateTime TicketNextRefillTime { get; set; }

        public int WinningStreak { get; set; }        

        public string SeasonID { get; set; }
        public int LastReceiveRewardScore { get; set; }

        public bool IsCalculated { get; set; }
        public gartaVel.Engine.Time.UTCDateTime TimeStamp { get; set; }

        public ArenaPlayerInfo CurrentInBattlePlayer { get; set; }

        public int HonorArenaSeasonIndex { get; set; }
        public bool ArenaRewardEventActivated { get; set; }
        #endregion

        #region Root 응답시 포함되는 값
        public string CurrentSeasonID { get; set; }
        public gartaVel.Engine.Time.UTCDateTime SeasonEndTime { get; set; }
        #endregion
    }

    /// <summary>
    /// The properties form three independent groups, each with its own index, received flag and
    /// date: the base attendance, the Event_ group and the Comeback_ group. RecentlyLoginDateList
    /// is null until assigned.
    /// </summary>
    public class AttendInfo
    {
        public int LastReceivedIndex { get; set; }
        public bool LastAttendRewardReceived { get; set; }
        public gartaVel.Engine.Time.UTCDateTime LastCheckDate { get; set; }
        public gartaVel.Engine.Time.UTCDateTime NextCheckTime { get; set; }

        //이벤트 출석부 관련 정보
        public int Event_LastReceivedIndex { get; set; }
        public bool Event_LastAttendRewardReceived { get; set; }
        public gartaVel.Engine.Time.UTCDateTime Event_LastReceivedDate { get; set; }

        //복귀 출석부 관련 정보
        public bool Comeback_AttendRewardEnabled { get; set; }
        public gartaVel.Engine.Time.UTCDateTime Comeback_RewardStartDate { get; set; }
        public int Comeback_LastReceivedIndex { get; set; }
        public bool Comeback_LastAttendRewardReceived { get; set; }
        public gartaVel.Engine.Time.UTCDateTime Comeback_LastReceivedDate { get; set; }

        public List<gartaVel.Engine.Time.UTCDateTime> RecentlyLoginDateList { get; set; }

    }

    /// <summary>
    /// This class shares AccessToken, DevicePlatformType, BuildType, FCMToken, LanguageType and
    /// AdjustTrackerID with LoginRequestInfo. It adds UserName and PlatformType where login uses
    /// LoginPlatformType.
    /// </summary>
    public class CreateAccountRequestInfo
    {
        public string UserName { get; set; }
        public string AccessToken { get; set; }

        public Types.PlatformTypes DevicePlatformType { get; set; }
        public Types.PlatformTypes PlatformType { get; set; }		
        public Types.LanguageType LanguageType { get; set; }
        public Types.BuildType BuildType { get; set; }

        public string FCMToken { get; set; }

		public string AdjustTrackerID { get; set; }
    }

    // Begin/End Info    
    public class AdventDungeonEnterInfo
    {
        public string TargetStageSpec;
        public List<long> PartyMembers;

        public bool IsUseTicket;

        /// <summary>
        /// HelpItemUniqueIndex has the same name and int type as in ArenaBeginRequestInfo.
        /// </summary>
        public int HelpItemUniqueIndex;
    }

    public class AdventDungeonEnterPermitInfo
    {
        public long PartyID;        
        public int UsedAP;
        public int AdventPoint;
    }

    public class AdventDungeonReturnInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
    }

    public class AdventDungeonReturnPermitInfo
    {
        public long PartyID;
        public List<long> PartyMembers;
        /// <summary>
        /// These totals are ints; adding them to AccountInfo.exp, gold or adventpoint widens them
        /// to long.
        /// </summary>
        public int TotalHeroExp;
        public int TotalAccountExp;
        public int TotalGold;
        public int TotalAdventPoint;
    }
    
    public class AdventDungeonRebirthInfo
    {
        public long PartyID;
        public int UseGem;
    }
    
    /// <summary>
    /// The two history lists hold FriendRequestHistoryInfo entries and are null until assigned.
    /// </summary>
    public class FriendSystemData
    {
        public long FriendShipPoint { get; set; }
        public gartaVel.Engine.Time.UTCDateTime FriendShipPointTimeStamp { get; set; }

        public int FriendDeleteRemainingCount { get; set; }
        public gartaVel.Engine.Time.UTCDateTime FriendDeleteTimeStamp { get; set; }

        public List<FriendRequestHistoryInfo> RecentlyFriendRequestHistory { get; set; }
        public List<FriendRequestHistoryInfo> RecentlyFriendShipPointSendHistory { get; set; }

        public string InvitationCode { get; set; }
        public int InvitationCodeEnteredCount { get; set; }
    }

    public class FriendRequestHistoryInfo
    {
        public long UserID { get; set; }
        public gartaVel.Engine.Time.UTCDateTime NextRequestableTime { get; set; }
    }

    public class HonorShopResponseInfo
    {
        public HeroInfo Hero;
        public int UsedHonorPoint;
    }
    public class IAPRequestInfo
    {
        public string ProductId;
        public string OrderId;
        public string PurchaseToken;
    }

    /// <summary>
    /// IsValidPurchase and FirstPurchase are plain bools that read false when unset.
    /// </summary>
    public class IAPResponseInfo
    {
        public string ProductId;
        public bool IsValidPurchase;
        public Types.CostType CostType;
        public int CostAmount;
        public BoughtCashShopProductInfo BoughtProductInfo;
        public List<int> TodayPurchasedIAPList;
        public bool FirstPurchase;
    }

    public class IAPSKUInfo
    {
        public int Count;
        /// <summary>
        /// Count is a separate field; nothing here keeps it equal to SKU.Count.
        /// </summary>
        public Dictionary<int, string> SKU;
    }
    /// <summary>
    /// Same shape as ArenaLeaderboardSelectRequestInfo, with two long bounds.
    /// </summary>
    public class InfiniteLeaderboardSelectRequestInfo
    {
        public long Start { get; set; }
        public long End { get; set; }        
    }

    /// <summary>
    /// InfinitePartyInfo has the same members and constructors as PartyInfo but is a distinct type,
    /// so one cannot be assigned to the other without copying fields.
    /// </summary>
    public class InfinitePartyInfo
    {
        public long InstanceID;
        public int FormationSpecIndex;
        public Dictionary<int, long> HeroList;

        /// <summary>
        /// The parameterless constructor gives an empty HeroList, so entries can be added right
        /// away. FormationSpecIndex stays 0.
        /// </summary>
        public InfinitePartyInfo()
        {
            InstanceID = 0;
            HeroList = new Dictionary<int, long>();            
        }
        /// <summary>
        /// The passed dictionary is stored by reference, not copied. For example, new
        /// InfinitePartyInfo(3, map) gives InstanceID 0, FormationSpecIndex 3, and a HeroList that
        /// is the same object as map, so later edits to map show through HeroList. Passing null
        /// leaves HeroList null.
        /// </summary>
        public InfinitePartyInfo(int id, Dictionary<int, long> list)
        {
            InstanceID = 0;
            FormationSpecIndex = id;
            HeroList = list;
        }
    }
    /// <summary>
    /// InfinitePartyHeroInfo has no InstanceID and no constructor, so HeroList is null until
    /// assigned.
    /// </summary>
    public class InfinitePartyHeroInfo
    {
        public int FormationSpecIndex;
        public Dictionary<int, long> HeroList;
    }
    
    public class InfinitePlayerInfo
    {
        public long UserID { get; set; }
        public int Score { get; set; }
        public int Wave { get; set; }
        public long Rank { get; set; }

        public AccountMascotInfo Mascot { get; set; }
        public HeroInfo[] Party { get; set; }
        public bool IsDummy { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// This mirrors ArenaPlayerInfo but adds Wave and holds an InfinitePartyInfo instead of a
        /// PartyInfo.
        /// </summary>
        public InfinitePartyInfo PartyInfo { get; set; }
    }

    /// <summary>
    /// InfiniteRankerShortProfile uses public fields where InfinitePlayerInfo uses properties. It
    /// adds AchievedSeasonIndex and GuildName but has no party.
    /// </summary>
    public class InfiniteRankerShortProfile
    {
        public AccountMascotInfo Mascot;
        public long Rank;
        public long UserID;
        public string UserName;
        public int Score;
        public int Wave;		

		public int AchievedSeasonIndex;

		public string GuildName;
    }

    public class InfiniteSeasonRewardInfo
    {
        public string SeasonID { get; set; }
        public long Rank { get; set; }
        public long Total { get; set; }
        public int GemReward { get; set; }
    }

    public class InfiniteStatusInfo
    {
        #region 요청값 회신
        /// <summary>
        /// Records maps an int key to an InfiniteRecord with Score and Wave; it is null until
        /// assigned.
        /// </summary>
        public Dictionary<int, InfiniteRecord> Records { get; set; }

        public long Rank { get; set; }
        public long TotalRank { get; set; }

        public string SeasonID { get; set; }
        
        public int MaxWave { get; set; }

        public gartaVel.Engine.Time.UTCDateTime TimeStamp { get; set; }
        #endregion

        #region Root 응답시 포함되는 값
        public string CurrentSeasonID { get; set; }
        public gartaVel.Engine.Time.UTCDateTime SeasonEndTime { get; set; }
        #endregion
    }

    public class InfiniteRecord
    {
        public int Score;
        public int Wave;
    }
    public class LoginRequestInfo
    {
        public string AccessToken { get; set; }

        public Types.PlatformTypes LoginPlatformType { get; set; }
        public Types.PlatformTypes DevicePlatformType { get; set; }
        public Types.BuildType BuildType { get; set; }

        public string FCMToken { get; set; }
        public Types.LanguageType LanguageType { get; set; }
		
		public string AdjustTrackerID { get; set; }
    }

    public class MainQuestInfo
    {
        public int CurrentQuestIndex;
        public long CurrentInstanceID;
        public int CurrentProgress;
        public List<int> ClearedQuests;
        /// <summary>
        /// DialogShown is a bool array, the same element type as
        /// MainQuestDialogStatusInfo.DialogStatus; its length is fixed by whoever creates it.
        /// </summary>
        public bool[] DialogShown;
    }

    public class StartMainQuestInfo
    {
        public int QuestIndex;
        public Spec.PubRequestType QuestType;
        public int QuestRunningTime;
    }

    public class StartMainQuestResultInfo
    {
        public long InstanceID;
        /// <summary>
        /// KeyValuePair is a struct, so an unset NewFloorInfo reads as key 0 and value 0 rather
        /// than null.
        /// </summary>
        public KeyValuePair<long, int> NewFloorInfo;
    }

    public class ClearMainQuestInfo
    {
        public long InstanceID;
    }

    public class ClearMainQuestResultInfo
    {
        /// <summary>
        /// RewardMoneys holds one int amount per CostType; a cost type with no entry has no key, so
        /// read it with TryGetValue.
        /// </summary>
        public Dictionary<Types.CostType, int> RewardMoneys;
        public int RewardAccountExp;
        public List<ItemInfo> RewardItems;
        public HeroInfo RewardHero;
        public KeyValuePair<long, int> NewFloorInfo;
    }

    public class MainQuestDialogStatusInfo
    {
        public bool[] DialogStatus;
    }

    /// <summary>
    /// The party's hero map pairs an int key with a long value.
    /// </summary>
    public class PartyInfo
    {
        public long InstanceID;
        public int FormationSpecIndex;
        public Dictionary<int, long> HeroList;

        public PartyInfo()
        {
            InstanceID = 0;
            HeroList = new Dictionary<int, long>();            
        }
        /// <summary>
        /// As with InfinitePartyInfo, the list is kept by reference: new PartyInfo(2, map) gives
        /// FormationSpecIndex 2, InstanceID 0, and HeroList as the same object as map.
        /// </summary>
        public PartyInfo(int id, Dictionary<int, long> list)
        {
            InstanceID = 0;
            FormationSpecIndex = id;
            HeroList = list;
        }
    }
    public class PartyHeroInfo
    {
        public int FormationSpecIndex;
        public Dictionary<int, long> HeroList;
    }

    public class PubCommissionInfo
    {
        public long InstanceID;
    }

    /// <summary>
    /// The current and purchased maps and the completed and canceled lists are independent, so the
    /// same long id can appear in several of them; nothing here keeps them disjoint.
    /// </summary>
    public class PubRequestInfo
    {
        public gartaVel.Engine.Time.UTCDateTime NextFreeCommissionTime;
        public Dictionary<long, int> CurrentCommissionList;
        public Dictionary<long, PurchasedPubRequestInfo> PurchasedCommissionList;
        public List<long> CompletedCommissionList;
        public List<long> CanceledCommissionList;
        public List<int> ClearedUniqueRequests;
    }

    public class PurchasedPubRequestInfo
    {
        public long InstanceID;
        public int RequestSpecIndex;
        public Spec.PubRequestType RequestType;
        public int CurrentProgress;
        public gartaVel.Engine.Time.UTCDateTime RequestEndTime;
    }

    /// <summary>
    /// StartPubRequestInfo carries InstanceID, spec index, type and running time, while
    /// StartPubRequestResultInfo returns only an InstanceID.
    /// </summary>
    public class StartPubRequestInfo
    {
        public long InstanceID;      
        public int RequestSpecIndex;
        public Spec.PubRequestType RequestType;
        public int RequestRunningTime;
    }

    public class StartPubRequestResultInfo
    {
        public long InstanceID;        
    }

    public class CompletePubRequestInfo
    {
        public long InstanceID;
    }

    public class CompletePubRequestResultInfo
    {        
        public int RewardGold;
        public int RewardBonusGold;
        public int RewardAccountExp;
		public List<ItemInfo> RewardItems;

        /// <summary>
        /// The next request's id and spec index are returned alongside the rewards; both read 0
        /// when unset.
        /// </summary>
        public long NextRequestInstanceID;
        public int NextRequestSpecIndex;
    }

    public class UpdatePubEmergencyRequestInfo
    {
        public long InstanceID;
        public int CurrentProgress;
    }    
    
    
    
    public class RefreshPubRequestInfo
    {
        public int UseGem;
    }

    public class RefreshPubRequestResultInfo
    {
        public Dictionary<long, int> CommissionList;
        public gartaVel.Engine.Time.UTCDateTime NextFreeCommissionTime;
    }

    #region Log Session, Log User, Log Payment
    public class RALRIVIKLogSessionInfo
    {
        public string MobileAppID;
        public string GameUniqueUserID;
        public int Server;        
        /// <summary>
        /// The log classes use System.DateTime, which is why System is imported; all other times in
        /// this namespace use gartaVel.Engine.Time.UTCDateTime.
        /// </summary>
        public DateTime StartSessionTime;
        public DateTime EndSessionTime;
    }
    
    public class RALRIVIKLogUserInfo
    {        
        public string MobileAppID;
        public string GameUniqueUserID;
        public int GameUserID;
        public string Nickname;
        public string Platform;
        public string AuthType;
        public string ExtendEmail;
        public string ExtendUserID;
        public string ExtendName;
        public string ExtendGender;
        public string ExtendLocale;
        /// <summary>
        /// UserType is a bool here, so it holds only two states.
        /// </summary>
        public bool UserType;
    }
    
    public class RALRIVIKLogPaymentInfo
    {        
        public string MobileAppID;
        public string GameUniqueUserID;
        public int Server;
        public bool NewPaying;
        public string Currency;
        /// <summary>
        /// Price is a decimal, so base-10 amounts such as 0.99 stay exact, unlike with double.
        /// </summary>
        public decimal Price;
        public string ItemID;
        public string ItemName;
        public string Platform;        
    }
    #endregion

    public class ActiveSkill
    {
        public string Name;
    }
    public class PassiveSkill
    {
        public int Id;
    }
    /// <summary>
    /// SkillInfo keeps string names and int ids, matching the member types of ActiveSkill.Name and
    /// PassiveSkill.Id.
    /// </summary>
    public class SkillInfo
    {
        public int SkillLevel;
        public List<string> ActiveSkillNames;
        public List<int> PassiveSkillIDs;
    }
    public class TextMailSendRequestInfo
    {
        public string ReceiverName { get; set; }
        public string Title { get; set; }
        public string Message { get; set; }
    }

    public class TrainingRoomReinforceRequestInfo
    {
        public long HeroId;
        public int NewReinforceLevel;
        /// <summary>
        /// Materials maps an int key to an int amount, one entry per key.
        /// </summary>
        public Dictionary<int, int> Materials;
    }
    public class TrainingRoomReinforcePermitInfo
    {
        public int Level;
    }
    public class TrainingRoomEvolutionRequestInfo
    {
        public long HeroId;
    }
    public class TrainingRoomEvolutionPermitInfo
    {
        public HeroInfo Hero;
        /// <summary>
        /// MiscItemInventory here is a List of ItemInfo, while AccountInfo.MiscItemInventory is a
        /// string-keyed Dictionary, so merging the two needs a key for each item.
        /// </summary>
        public List<ItemInfo> MiscItemInventory;
    }

    public class TrainingRoomSkillEnhanceRequestInfo
    {
        public long HeroId;
        /// <summary>
        /// HeroId and ConsumedHeroId are both longs; this class does not check that they differ.
        /// </summary>
        public long ConsumedHeroId;
    }
    public class TrainingRoomSkillEnhancePermitInfo
    {
        public SkillInfo SkillInfo;
        public int Cost;
    }

    public class TrainingRoomStartTrainingRequestInfo
    {
        /// <summary>
        /// SacreCrowIndex is an int that reads 0 when unset.
        /// </summary>
        public int SacreCrowIndex;
        public long HeroId;
    }

    public class TrainingRoomCancelTrainingRequestInfo
    {
        public long HeroId;
    }

    public class TrainingRoomCompleteTrainingRequestInfo
    {
        public long HeroId;
        public int GemCost;
    }

    /// <summary>
    /// SpecIndex is a public field while the other members are properties. TotalSecondsInSpec is an
    /// int, so it tops out at 2,147,483,647 seconds, about 68 years.
    /// </summary>
    public class FloorReinforceStatusInfo
    {
        public int SpecIndex;
        public gartaVel.Engine.Time.UTCDateTime BeginTime { get; set; }
        public gartaVel.Engine.Time.UTCDateTime EndTime { get; set; }
        public long LevelID { get; set; }
        public List<long> HeroIdList { get; set; }
        public int UsedGold { get; set; }

        public int TotalSecondsInSpec { get; set; }
    }



}
