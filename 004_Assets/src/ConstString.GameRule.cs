/*
 * Holds one shared table of text slots. Every member is a public static string field with no
 * initializer, so each one is null until other code assigns it, and any code may overwrite it at
 * any time because none is readonly or const. The class has no constructor, property or method.
 * Filling, checking and resetting the slots all happen outside it, so a reader that runs before
 * the filling step gets null. Related names are clustered, and some clusters are headed by comment
 * lines, but the layout itself has no run-time effect.
 */
using UnityEngine;

/// <summary>
/// Being static, the class cannot be instantiated, derived from or used as a variable type, and
/// every member is reached as ConstString.Name. The fields are neither const nor readonly, so
/// callers read the current value at each access rather than a compile-time copy. An assignment is
/// therefore seen by later reads on the same thread. Across threads, nothing here coordinates the
/// reads and writes.
/// </summary>
public static class ConstString
{
    /// <summary>
    /// Like every field below, this one starts as null. string.Format with a null format throws
    /// ArgumentNullException. The + operator and string.Concat treat null as empty, so an unfilled
    /// slot shows up as blank text when concatenated but throws when used as a format.
    /// </summary>
    public static string AccountDelete;
    /// <summary>
    /// Unity does not serialize static fields. This slot and its neighbours never appear in the
    /// Inspector and are not saved into scenes, prefabs or assets, so their values exist only in
    /// memory for the current run.
    /// </summary>
    public static string BattleMenu_DungeonsEnterButtonLabel;
    public static string UI_GuerrillaDungeonTitle;
    public static string BGM;
    public static string Cancel;
    public static string CantUseYet;
    public static string Complete;
    public static string Confirm;
    public static string CreateAccount;
    public static string DetailInfo;
    public static string EnvironmentSetting;
    public static string EquipItem;
    /// <summary>
    /// Equipment, UI_Equipment and EquipmentShort are three separate slots. Nothing links them, so
    /// replacing one string does not update the others, and each reader gets only the exact field
    /// it names.
    /// </summary>
    public static string Equipment;
    public static string ETC;
    public static string ExpPoint;
    public static string Gem;
    public static string Gold;
    public static string Stamina;
    public static string Medal;
    public static string FreeSpin;
    public static string Guest;
    public static string Guild;
    public static string Hero;
    public static string ImmediateCommit;
    public static string InBattle;
    public static string InBed;
    public static string InCook;
    public static string InExploration;
    public static string InFusion;
    public static string InTraining;
    public static string ItemModifying;
    public static string ItemSubCategory_Accessory;
    public static string ItemSubCategory_Armor;
    public static string ItemSubCategory_Weapon;
    public static string Logout;
    public static string MailSender_System_Text;
    public static string NotEnoughGold;
    public static string NotImplement;
    public static string OfficialForum;
    public static string PartyDead;
    public static string PatchStartConfirmMsg;
    public static string ProductComplete;
    public static string PushNotification;
    public static string RecommendToRestartApp;
    public static string ServerResponseFailed;
    public static string ServerResponseUnmatchedPacketID;
    public static string SoundEffect;
    /// <summary>
    /// If this text is used as a custom format for DateTime.ToString, letters such as d, h, m and s
    /// are format specifiers and must be quoted or escaped to appear literally. With string.Format,
    /// placeholders are written in braces instead.
    /// </summary>
    public static string TimeFormat_DayOnly;
    /// <summary>
    /// Cancel and ToCancel are independent fields, and so are Complete and ToComplete. Setting one
    /// leaves its partner unchanged, so each must be assigned on its own.
    /// </summary>
    public static string ToCancel;
    public static string ToComplete;
    /// <summary>
    /// The numbers in these tutorial names are part of the identifiers only. The members are
    /// ordinary fields with no index-based access in this class, so code that walks them in
    /// sequence has to name each field itself.
    /// </summary>
    public static string Tutorial_Battle_Desc1;
    public static string Tutorial_Battle_Desc2;
    public static string Tutorial_Battle_Desc4;
    public static string UI_AlreadySelectedMaxMsg;
    public static string UI_ApplyForTradingButtonText;
    public static string UI_Battle;
    public static string UI_BattleDungeon_GetReward;
    public static string UI_BattleDungeon_ReturnToInn;
    public static string UI_Bedroom_CancelWarningMsg;
    public static string UI_Bedroom_EmptyUsableItem;
    public static string UI_Bedroom_UseBedButtonText;
    public static string UI_BlacksmithProductTypeText_Accessory;
    public static string UI_BlacksmithProductTypeText_Armor;
    public static string UI_BlacksmithProductTypeText_CombatConsumable;
    public static string UI_BlacksmithProductTypeText_NormalConsumable;
    public static string UI_BlacksmithProductTypeText_Weapon;
    public static string UI_CalculateButtonText;
    public static string UI_CancelSale;
    public static string UI_CannotInnCustom_NotEnoughMaterial;
    public static string UI_CannotRequestPopUp_NotImplementedRaid;
    public static string UI_CannotRequestPopUp_TooLowHeroesLevelMsg;
    /// <summary>
    /// If this text is used as a composite format, each {n} index must be below the number of
    /// arguments supplied. Text holding {0} and {1} with only one argument makes string.Format
    /// throw FormatException rather than leave a gap.
    /// </summary>
    public static string UI_CashShop_CannotBuyMsg_NotEnoughFormat;
    public static string UI_CashShop_ConfirmHeroGachaFreePurchaseMsgFormat;
    public static string UI_CashShop_ConfirmEquipGachaFreePurchaseMsgFormat;
    public static string UI_CashShop_GachaShop;
    public static string UI_CashShop_GemChargeShop;
    public static string UI_CashShop_GoldChargeShop;
    public static string UI_CashShop_PackageShop;
    public static string UI_CashShop_InfoLayerTitle;
    /// <summary>
    /// A literal brace in text passed through string.Format must be doubled. The text "{{0}} costs
    /// {0}" with argument 5 yields "{0} costs 5". A single unmatched brace throws FormatException.
    /// </summary>
    public static string UI_CashShop_MoveToChargePagePopUpMsgFormat;
    public static string UI_CashShop_DailyProductRemainingDayFormat;
    /// <summary>
    /// C# identifiers are case-sensitive, so this field is reached only as Ui_ChangeMascot. A
    /// reference written with an all-caps UI prefix names no member and fails to compile.
    /// </summary>
    public static string Ui_ChangeMascot;
    public static string UI_Channel_Text_Format;
    /// <summary>
    /// string.Format accepts more arguments than the text uses and ignores the extra ones, and one
    /// index may appear several times. The text "{0} for {1}, {0}?" with 3 and 10 prints "3 for 10,
    /// 3?".
    /// </summary>
    public static string UI_CommissionImmediatelyCompleteConfirmFormatMsg;
    public static string UI_CompletedCook;
    public static string UI_CompletedText;
    public static string UI_ConfirmEnhanceButtonText;
    public static string UI_DayTextFormat;
    public static string UI_DeleteInventoryItemsTitleText;
    public static string UI_DeleteInventoryItemsWarningMsg;
    public static string UI_DeleteRareItemWarningMsg;
    public static string UI_DoorToDoorBuyingText;
    public static string UI_DoorToDoorSelling_ConfirmButtonText;
    public static string UI_DoorToDoorSelling_ExpensivePriceText;
    public static string UI_DoorToDoorSelling_NormalPriceText;
    public static string UI_DoorToDoorSelling_OverchargingPriceText;
    public static string UI_DoorToDoorSelling_SelectedGroupTitleText;
    public static string UI_DoorToDoorSelling_SoldFrom;
    public static string UI_DoorToDoorSellingConfirmTitleText;
    public static string UI_DoorToDoorSellingResultWinText;
    public static string UI_DoorToDoorSellingText;
    public static string UI_EquipSorting_Level;
    public static string UI_EquipSorting_Rarity;
    public static string UI_Exhaustion;
    public static string UI_FailureText;
    public static string UI_FinalTotalBuyingPriceText;
    public static string UI_FinalTotalPriceText;
    public static string UI_FreePurchaseDefault;
    public static string UI_Gacha_ConfirmRandomHireHeroByGemMsg;
    public static string UI_Gacha_ConfirmRandomSummonEquipByGemMsg;
    public static string UI_Gacha_ExAdvanceLevelText;
    public static string UI_Gacha_NotEnoughGemForRandomHireHeroMsg;
    public static string UI_Gacha_NoUnhiredHeroText;
    public static string UI_Gacha_NowAdvanceLevelText;
    public static string UI_Gacha_OneMoreHireText;
    public static string UI_Gacha_RandomHireHeroText;
    public static string UI_Gacha_TotalStatText;
    /// <summary>
    /// Numeric placeholders follow the current culture unless a provider is passed. "{0:N0}" with
    /// 12345 gives "12,345" under en-US and "12.345" under de-DE, so the same slot can render
    /// differently depending on the device locale.
    /// </summary>
    public static string UI_GainedExpFormat;
    public static string UI_Game;
    public static string UI_GetRewardText;
    public static string UI_HeroCollectionWindowTitle;
    public static string UI_HeroInventory_Title;
    public static string UI_HeroMaxLevelMsgFormat;
    public static string UI_HeroMaxLevelRewardMsgFormat;
    public static string UI_HiredHero;
    public static string UI_ImmediatelyCompleteText;
    public static string UI_InnCustom_EnhanceCostTypeGem;
    public static string UI_Interrupt;
    public static string UI_InventorySizeDefault_FormatText;
    public static string UI_InventorySizeIsAlreadyMaxMsg;
    public static string UI_InventorySizeOver_FormatText;
    public static string UI_ItemDisassembleMenuText;
    public static string UI_ItemModifyMenuText;
    public static string UI_ItemReinforceMenuText;
    /// <summary>
    /// string.Format writes a null argument as an empty string rather than throwing. The text
    /// "[{0}]" with a null argument yields "[]". Only a null format, such as an unfilled slot,
    /// throws.
    /// </summary>
    public static string UI_LevelFormat;
    public static string UI_LevelUp_LevelTextFormat;
    public static string UI_LevelUp_LevelUpMsg;
    public static string UI_MailBoxText;
    public static string UI_MainTitle_Bedroom;
    public static string UI_MainTitle_Blacksmith;
    public static string UI_MainTitle_DungeonGate;
    public static string UI_MainTitle_GameRoom;
    public static string UI_MainTitle_InnOwnerRoom;
    public static string UI_MainTitle_Lobby;
    public static string UI_MainTitle_Pub;
    public static string UI_MainTitle_Restaurant;
    public static string UI_MainTitle_Shop;
    public static string UI_MainTitle_TrainingRoom;
    public static string UI_MercenaryTrade_EnterWaitingDoneMsg;
    public static string UI_MercenaryTrade_EnterWaitingMsg;
    public static string UI_MercenaryTrade_EnterWaitTitle;
    public static string UI_MercenaryTradeTitle;
    public static string UI_MissionClearMessageFormat;
    public static string UI_ModifyFixedButton;
    public static string UI_NoCandidateItemToDisassembleMsg;
    public static string UI_NoCandidateItemToReinforceMsg;
    public static string UI_NoCandidateItemToEvolveMsg;
    public static string UI_NoCommissionInProgressMsg;
    public static string UI_NoFilterButtonText;
    public static string UI_NoItemSelectedMsg;
    public static string UI_NoSelectedHeroPopUpMsg;
    public static string UI_NoSelectedItemMsg;
    public static string UI_NoSelectedItemPopUpMsg;
    public static string UI_NotEnoughGemSoThenWouldYouWantToBuyGemMsg;
    public static string UI_NotEnoughMaterial;
    public static string UI_NotEnoughStaminaDesc;
    /// <summary>
    /// These Only…FilterButtonText labels and the later UI_Filtering_ labels are independent slots.
    /// Changing the text of one set leaves the other as it was.
    /// </summary>
    public static string UI_OnlyAccessoryFilterButtonText;
    public static string UI_OnlyArcherFilterButtonText;
    public static string UI_OnlyArmorFilterButtonText;
    public static string UI_OnlyDealerFilterButtonText;
    public static string UI_OnlyMagicianFilterButtonText;
    public static string UI_OnlySupporterFilterButtonText;
    public static string UI_OnlyTankerFilterButtonText;
    public static string UI_OnlyWeaponFilterButtonText;
    public static string UI_PartyModify_Text;
    public static string UI_PartySetting_Title;
    public static string UI_Peddler_SellingDurationText;
    public static string UI_PeddlerText;
    public static string UI_Person;
    public static string UI_PopUp_HighGradeHeroIncludedMsg;
    public static string UI_PopUp_NotificationTitle;
    public static string UI_ProducingText;
    public static string UI_Production;
    public static string UI_ProductionNameFormatText;
    public static string UI_Pvp_EnterPvpRoom;
    public static string UI_Pvp_NotAppliedDetailMsg;
    public static string UI_Pvp_PointFormat;
    public static string UI_Pvp_RankFormat;
    public static string UI_Pvp_RewardList;
    public static string UI_Pvp_RewardPopUpTitle;
    public static string UI_Pvp_StageLoading_Msg;
    public static string UI_Pvp_Title;
    public static string UI_PvPResultMyRank;
    public static string UI_PvPResultStartButtonLabel;
    public static string UI_PvPResultToBattleTabButtonLabel;
    public static string UI_PvPResultToInnButtonLabel;
    public static string UI_Quest_AchievementTabText;
    public static string UI_Quest_DailyMissionTabText;
    public static string UI_Quest_QuestWinTitleText;
    public static string UI_Quest_WeeklyMissionTabText;
    public static string UI_ReceiveAll;
    public static string UI_ReceiveItemText;
    public static string UI_RecruitingText;
    public static string UI_Restaurant_CancelCookMsg;
    public static string UI_Restaurant_InsufficientCookMastery;
    public static string UI_ResultWinSubtitle;
    public static string UI_ResultWinTitle;
    public static string UI_RewardText;
    public static string UI_ScenarioDungeon_EnterWaitTitle;
    public static string UI_ScenarioDungeon_EnterWatingDoneMsg;
    public static string UI_ScenarioDungeon_EnterWatingMsg;
    public static string UI_ScenarioDungeon_GetReward;
    public static string UI_ScenarioDungeon_LastStageMsg;
    public static string UI_ScenarioDungeon_LastStageTitle;
    public static string UI_ScenarioDungeon_Rebirth;
    public static string UI_ScenarioDungeon_ReturnToInn;
    public static string UI_ScenarioDungeon_WorldMapSealedMsg;
    public static string UI_ScenarioDungeon_DifficultySealedMsg;
    public static string UI_ScenarioDungeon_WorldMapSealedTitle;
    /// <summary>
    /// Declaration order (Easy, Hard, Normal) has no run-time meaning. With no initializers, there
    /// is nothing whose textual order C# would execute, and reflection's GetFields returns fields
    /// in no guaranteed order. Any ranking of difficulties therefore has to be coded explicitly
    /// where it is used.
    /// </summary>
    public static string UI_ScenarioDungeonDifficulty_Easy;
    public static string UI_ScenarioDungeonDifficulty_Hard;
    public static string UI_ScenarioDungeonDifficulty_Normal;
    public static string UI_ScenarioDungeonAchieve;
    public static string UI_ScenarioDungeonResult_Exit;
    public static string UI_ScenarioDungeonResult_Next;
    public static string UI_ScenarioDungeonResult_Retry;
    public static string UI_SelectSale;
    public static string UI_SellingFailedText;
    public static string UI_SellingPriceText;
    public static string UI_Shop;
    public static string UI_Shop_EstimatedTotalPriceText;
    public static string UI_Shop_SelectItemText;
    public static string UI_Shop_Tab_CommissionSelling;
    public static string UI_SortByEquippedButtonText;
    public static string UI_ToCook_Text;
    public static string UI_TrainingRoom_Evolution_Done;
    public static string UI_TrainingRoom_Evolution_LoadingTitle;
    public static string UI_TrainingRoom_Evolution_Wait;
    public static string UI_TrainingRoom_EvolutionNoHero;
    public static string UI_TrainingRoom_EvolutionTabTitle;
    public static string UI_TrainingRoom_NoHeroSelected;
    public static string UI_TrainingRoom_Reinforce_Done;
    public static string UI_TrainingRoom_Reinforce_LoadingTitle;
    public static string UI_TrainingRoom_Reinforce_MaxReinforceLevelHero;
    public static string UI_TrainingRoom_Reinforce_Wait;
    public static string UI_TrainingRoom_ReinforceFoodNotSelected;
    public static string UI_TrainingRoom_ReinforceLabel;
    public static string UI_TrainingRoom_ReinforceNoHero;
    public static string UI_TrainingRoom_ReinforceTabTitle;
    public static string UI_TrainingRoom_SelectHeroPlease;
    public static string UI_TrainingRoom_SkillEnhance_Done;
    public static string UI_TrainingRoom_SkillEnhance_LoadingTitle;
    public static string UI_TrainingRoom_SkillEnhance_Wait;
    public static string UI_TrainingRoom_SkillEnhanceNoHero;
    public static string UI_TrainingRoom_SkillEnhanceSelectHero;
    public static string UI_TrainingRoom_SkillEnhanceTabTitle;
    public static string UI_TrainingRoom_TrainingHeroesTitle;
    public static string UI_UseGemForImmediateCompletionConfirmMsgFormat;
    public static string UI_UserNameExists;
    public static string UI_UserNameNotVerified;
    public static string UI_VisitedPeddlerStoreBuyingConfirmTitleText;
    public static string UI_VisitedPeddlerStoreBuyingTitleText;
    public static string UI_VisitedPeddlerStoreBuyText;
    public static string UI_VisitedPeddlerStoreNameFormatText;
    public static string UI_VisitedPeddlerStoreProductsTitleText;
    public static string UI_WinInfoTabTitle;
    public static string UIWinHeroDetail_Equipments;
    public static string UIWinHeroDetail_Skills;
    public static string UserID;
    public static string UIBottomMenu_NotImplemented;
    public static string UI_Title_Notice;
    public static string UI_ToProduct_Text;
    public static string UI_Alchemy_CancelProductMsg;
    public static string UI_MainTitle_Alchemy;
    public static string UI_FriendList;
    public static string UI_FriendRequest;
    public static string UI_FriendPrepareAccept;
    public static string UI_FriendShipPointSendAll;
    public static string UI_Info;
    public static string UI_LastConnectTimeDayFormat;
    public static string UI_Search;
    public static string UI_Refresh;
    public static string UI_Accept;
    public static string UI_Decline;
    public static string UI_NoTargetSendFriendShipPoint;
    public static string UI_AlreadySendFriendRequest;
    public static string UI_AlreadyFriend;
    public static string UI_MaxFriendRequestCandidateOverFlow;
    public static string UI_CannotFindUser;
    public static string UI_CannotTryFindSelf;
    public static string UI_PleaseInputName;
    public static string UI_AreYouReallyFriendRequest;
    public static string UI_AreYouDeleteFriend;
    public static string UI_OverflowFriendDeleteLimit;
    /// <summary>
    /// The _Start and _Complete variants are separate format slots. A caller chooses one of them,
    /// and both need values before either can be formatted without throwing.
    /// </summary>
    public static string UI_CannotExplorationPopUpMsgFormat_Start;
    public static string UI_CannotExplorationPopUpMsgFormat_Complete;
    public static string UI_CannotExplorationPopUpMsg;
    public static string UI_DailyDungeonCannotEnterCountMax;
    public static string InAlchemy;
    public static string UI_ExplorationStartButtonText;
    public static string UI_CannotStartExplorationPopUp_TooLowPartyPowerMsg;
    public static string UI_ExplorationNoGuerrillaText;
    public static string UI_ExplorationNewGuerrillaTextFormat;
    public static string UI_ExplorationResultExitButtonText;
    public static string UI_ExplorationResultRetryButtonText;
    public static string UI_PopUpDungeonResultExit;
    public static string UI_PopUpDungeonResultRetry;
    public static string UI_BusyHeroInPartyMsg;
    public static string UI_DailyDungeonEntranceCountReset;
    public static string UI_GuerrillaDungeonEmptyStages;
    public static string UI_GuerrillaDungeonCannotEnter;
    public static string UI_PubCommissionRefreshButtonLabel;
    public static string UI_ConfirmGetNewCommissionWithUseGem;
    public static string UI_Trade_ShowDetailButtonText;
    public static string UI_PubCommissionDetailView;
    public static string UI_PubCommissionClearCondition;
    public static string UI_PubCommissionClearRewards;
    public static string UI_ScenarioDungeonEmptyStages;
    public static string UI_ScenarioChapterClearAchievementFulfilled;
    public static string UI_ScenarioChapterClearRewardReceivedTitle;
    public static string UI_ScenarioFirstClearRewardReceivedTitle;
    public static string UI_ScenarioChapterClearRewardReceived;
    public static string UI_ScenarioFirstClearRewardReceived;
    public static string UI_InnInfoTabTitle;
    public static string UI_FloorReinforceTabTitle;
    public static string UI_Alchemy_InsufficientMastery;
    public static string Normal;
    public static string Send;
    public static string UI_FormationSelect;
    public static string IsUsing;
    public static string ToUse;
    public static string UI_FormationReinforcement;
    public static string UI_TimeSelect;
    public static string UI_CompletedCommission;
    public static string UI_FloorReinforce_NextEffectFormat;
    public static string UI_FloorReinforce_LowInnOwnerRoomLevelMsg;
    public static string UI_FloorReinforce_CompletedText;
    public static string UI_FloorReinforce_FloorNameLevelFormat;
    /// <summary>
    /// A TimeSpan formatted with a custom string needs its literal characters escaped, as in
    /// @"hh\:mm\:ss". An unescaped colon throws FormatException. The hh specifier shows only the
    /// hour part, so a span of 26 hours prints as 02.
    /// </summary>
    public static string UI_CashShop_RemainingFreePurchaseTimeFormat;
    public static string UI_FloorLevelFormat;
    public static string UI_FloorDescFormat1;
    public static string UI_FloorDescFormat2;
    public static string UI_PubCommissionGetReward;
    public static string InEnhancingFloor;
    public static string UI_AdventEpisodeFormat;
    public static string UI_AdventDungeonListEpisodeFormat;
    public static string UI_AdventPrepareNotOpenedMsg;
    public static string UI_AdventDungeonNotOpenedMsg;
    public static string UI_PrepareForAdventTip;
    public static string AdventPoint;
    public static string UI_AdventDungeonEnterWithTicket;
    public static string UI_AdventStageFormat;
    public static string UI_AdventRemainPointFormat;
    public static string UI_AdventRewardList;
    public static string UI_Bedroom_NoCandidatesMsg;
    public static string UI_NotEnoughMiscInventorySizeMsg;
    public static string UI_NotEnoughEquipInventorySizeMsg;
    public static string UI_NotEnoughHeroInventorySizeMsg;
    public static string UI_MiscInventoryExtendConfirmFormatMsg;
    public static string UI_EquipInventoryExtendConfirmFormatMsg;
    public static string UI_HeroInventoryExtendConfirmFormatMsg;
    public static string UI_AdventQuestStartButtonText;
    public static string UI_AdventQuestNotEnoughMaterialsMsg;
    public static string UI_AdventQuestNotEnoughConditionsMsg;
    public static string Reward;
    public static string UI_AdventDungeonReadyButton;
    public static string UI_AdventRewardStage;
    public static string UI_AdventRewardAchievePoint;
    public static string UI_AdventRewardItem;
    public static string UI_AvailableAdventTickets;
    public static string UI_NotEnoughTicketDesc;
    public static string UI_AdventDungeon_LastStageMsg;
    public static string UI_AdventDungeon_LastStageTitle;
    public static string UI_NotOpenedAreaMsg;
    public static string UI_MailBox_NoMail;
    public static string UI_TrainingRoom_HeroGainExpFormatInListItem;
    public static string UI_TrainingRoom_TrainButtonText;
    public static string UI_ChangeUserName;
    public static string UI_UserNameExistCheck;
    public static string UI_UserNameBlockDescriptionLabel;
    public static string UI_YouCanUseThatUserName;
    public static string UI_TrainingRoom_NoCandidatesMsg;
    public static string UI_RankReward;
    public static string UI_QuestLinkButtonLabel;
    public static string UI_NotAvailableInnFloorMsgFormat;
    public static string UI_NotAvailableDungeonMsg;
    public static string UI_NotAvailableExplorationMsg;
    public static string UI_InExplorationAreaMsg;
    public static string UI_PvPResultRankLabel;
    public static string UI_MainQuestAllClearedTitle;
    public static string UI_MainQuestAllClearedMsg;
    public static string UI_FloorMoreInfo;
    public static string UI_CompletedScenarioQuest;
    public static string UI_CompletedPubQuest;
    public static string UI_EmergencySuccess;
    public static string UI_EmergencyFailed;
    public static string UI_TitleAdventDungeon;
    public static string UI_TitleDailyDungeon;
    public static string UI_TitleScenarioDungeon;
    public static string UI_CompletedAdventQuest;
    public static string UI_AcquirableAdventPoint;
    public static string UI_ApplicationExitMsg;
    public static string UI_MainQuestReceive;
    public static string UI_MainQuestReceivePopupMsg;
    public static string UI_NoFilterSelectedMsg;
    /// <summary>
    /// The sorting labels hold only text, and nothing here ties a label to a comparison. A new sort
    /// option needs both a slot here and the sorting logic, which this class cannot hold.
    /// </summary>
    public static string UI_Sorting_Reinforcement;
    public static string UI_Sorting_Evolution;
    public static string UI_Sorting_Honor;
    public static string UI_Sorting_PhysicalAttack;
    public static string UI_Sorting_MagicalAttack;
    public static string UI_Sorting_Class;
    public static string UI_Sorting_PhysicalDefence;
    public static string UI_Sorting_MagicalDefence;
    public static string UI_Sorting_Grade;
    public static string UI_Sorting_Level;
    public static string UI_Sorting_HP;
    public static string UI_Sorting_Accuracy;
    public static string UI_Sorting_Evade;
    public static string UI_Sorting_Critical;
    public static string UI_Sorting_Type;
    public static string UI_SortFilterButton;
    /// <summary>
    /// The filter labels are independent strings. If two of them are given the same text, they
    /// compare equal with == because string equality in C# compares contents, not which field the
    /// value came from.
    /// </summary>
    public static string UI_Filtering_All;
    public static string UI_Filtering_Dealer;
    public static string UI_Filtering_Tanker;
    public static string UI_Filtering_Supporter;
    public static string UI_Filtering_Archer;
    public static string UI_Filtering_Magician;
    public static string UI_Filtering_Weapon;
    public static string UI_Filtering_Armor;
    public static string UI_Filtering_Accessory;
    public static string UI_Filtering_Food;
    public static string UI_Filtering_EvolutionStone;
    public static string UI_Filtering_ModifyStone;
    public static string UI_Filtering_ReinforcePowder;
    public static string UI_Filtering_EvolutionPowder;
    public static string UI_Filtering_Material;
    public static string UI_Filtering_Consumable;
    public static string UI_Filtering_Recipe;
    public static string UI_Filtering_Essence;
    public static string UI_Blacksmith_ItemModify_ModifyTableTitle;
    public static string UI_Blacksmith_ItemModify_BlacksmithPointDescription;
    public static string UI_Blacksmith_ItemModify_TargetItemTitle;
    public static string UI_Blacksmith_ItemModify_TargetItemEmpty;
    public static string UI_Blacksmith_ItemModify_TargetHeroTitle;
    public static string UI_Blacksmith_ItemModify_TargetHeroEmpty;
    public static string UI_Blacksmith_ItemModify_NotEnoughBlacksmithPoint;
    public static string UI_Blacksmith_ItemModify_StartButtonLabel;
    public static string UI_Blacksmith_ItemModify_CancelConfirm;
    public static string UI_Blacksmith_ItemModify_NoOption;
    public static string UI_Blacksmith_ItemModify_ResultItemTitleSuffix;
    public static string UI_Blacksmith_ItemModify_ResultMateryTitle;
    public static string UI_ResetAccountFailedMsg;
    public static string UI_CannotCreateAccount;
    public static string UI_CannotLogout;
    /// <summary>
    /// A message read before the slots are filled is null. string.IsNullOrEmpty returns true both
    /// for null and for an assigned empty string, so it cannot tell an unfilled slot from text that
    /// was deliberately left empty.
    /// </summary>
    public static string UI_ErrorMsgTitle;
    public static string UI_ErrorMsgBinaryVersionVerification;
    public static string UI_ErrorMsgDefault;
    public static string UI_InnCustom_InsufficientMastery;
    public static string UI_InAppPurchaseFailedMsgFormat;
    public static string UI_InnEvent_Skip;
    public static string UI_InAppPurchaseInvalidMsg;
    public static string UI_GroupQuestHeader;
    public static string UI_ContentUnlockRequireStartQuestMsg;
    public static string UI_ContentUnlockRequireCompleteQuestMsg;
    public static string UI_ContentUnlockMsg;
    public static string UI_MainQuestAvailable;
    public static string UI_WaveCountLabel;
    public static string UI_SelectUseGems;
    public static string UI_SelectUseGold;
    public static string UI_SelectUseFriendshipPoints;
    public static string UI_WinDungeonRebirthConfirmMsg_Advertise;
    public static string UI_ConfirmSale;
    public static string UI_EquipDetail_EquippedHeroInfo;
    public static string UI_QuestListTitle;
    public static string UI_ShowAdsForRebirth;
    public static string UI_ConsumableDetail_DropPlace;
    public static string UI_FilterSortFiltHeroTitle;
    public static string UI_FilterSortEquipTitle;
    public static string UI_FilterSortMiscTitle;
    public static string UI_FilterSort_Sort;
    public static string UI_FilterSort_Filter;
    public static string UI_SellItem_HighGradeEquipmentIncluded;
    public static string UI_SellItem_HighGradeItemIncluded;
    public static string UI_SellItem_Confirm;
    public static string UI_SellItem_Result;
    public static string UI_SelectAdsRewardMsg;
    public static string UI_SelectAdsRewardTitle;
    /// <summary>
    /// If a template's placeholders are filled with string.Replace instead of string.Format, braces
    /// need no doubling. Replace is ordinal and case-sensitive and changes every occurrence:
    /// replacing "{name}" in "{name} and {name}" changes both.
    /// </summary>
    public static string UI_UseGemMessageTemplate;
    public static string UI_UseGoldMessageTemplate;
    public static string UI_Bedroom_Sleeping;
    public static string UI_Bedroom_SleepDone;
    public static string UI_Bedroom_EffectDuration;
    public static string UI_CookTimeReduceInformation;
    public static string UI_Bedroom_BedTitle;
    public static string UI_CookMasteryIncreased;
    public static string UI_CookCompleteRewardItem;
    public static string UI_AlchemyMasteryIncreased;
    public static string UI_AlchemyTimeReduceInformation;
    public static string UI_MainQuestOpenCondition_Stage;
    public static string UI_PubRequest;
    public static string UI_MainQuestTitle;
    public static string UI_QuestClearConditionFormat;
    /// <summary>
    /// ON and OFF are two slots rather than one toggled value. Showing a state means reading the
    /// slot that matches it, and each of the pair must be filled separately. The same holds for
    /// UI_SystemMessageON and UI_SystemMessageOFF.
    /// </summary>
    public static string SoundON;
    public static string SoundOFF;
    public static string ResolutionLow;
    public static string ResolutionNormal;
    public static string ResolutionHigh;
    public static string Resolution;
    public static string Language;
    public static string UI_InnInfoTabProfile;
    public static string UI_UserSkillTitle;
    public static string UI_FloorReinforceTimeReduceInformation;
    public static string UI_FloorReinforceResultLabel;
    public static string UI_BuildMasteryIncreased;
    public static string UI_Equipped;
    public static string UI_QuestProgress;
    public static string UI_QuestAchieveScore;
    public static string UI_Party;
    public static string UI_InventoryExtendConfirmHero;
    public static string UI_InventoryExtendConfirmEquipment;
    public static string UI_InventoryExtendConfirmMiscItem;
    public static string UI_SelectPotion;
    public static string UI_PotionTitle;
    /// <summary>
    /// Party and UI_Party are distinct fields with no link between them, so assigning one does not
    /// change what the other returns.
    /// </summary>
    public static string Party;
    public static string UI_BedroomBuff_Tooltip_Title;
    public static string UI_BedroomBuff_Tooltip_Description;
    public static string UI_Personality_Title;
    public static string UIWinHeroDetail_Runes;
    public static string UI_BattlePower;
    public static string UI_HeroDetail_StoryButton;
    public static string UI_HeroDetail_StatButoon;
    public static string UI_HeroDetail_EquipCandidates;
    public static string UI_FormationReinforcementMaxLevel;
    public static string UI_HeroDetail_EquippedItemNull;
    public static string UI_HeroDetail_EquipmentSelectionNull;
    public static string UI_HeroDetail_EquipItem;
    public static string UI_PotionSelectAvailable;
    public static string UI_AvailablePotionList;
    public static string UI_NoAvailableEquipments;
    public static string UI_NoAvailableRunes;
    public static string UI_HeroCollectionSubTitle;
    public static string UI_Filtering_AtkRune;
    public static string UI_Filtering_DefRune;
    public static string UI_Filtering_HpRune;
    public static string UI_TrainingRoom_ReinforceHeroListTitle;
    public static string UI_TrainingRoom_EvolutionHeroListTitle;
    public static string UI_TrainingRoom_SkillUpHeroListTitle;
    public static string UI_GetHeroFromMail;
    public static string UI_GetItemFromMail;
    public static string UI_TrainingRoom_EvolutionNewSkill;
    public static string UI_TrainingRoom_EvolutionNewSkin;
    public static string UI_ReadyForBattleButton;
    public static string UI_TrainingRoom_EvolutionConfirmButtonLabel;
    public static string UI_StageList;
    public static string UI_RecommendPower;
    public static string UI_TrainingRoom_SelectSkillEnhanceMaterialHeroButtonLabel;
    public static string UI_Trainingroom_TrainingInProgress;
    public static string UI_Trainingroom_TrainingDone;
    public static string UI_Trainingroom_ScareCrow;
    public static string UI_DailyDungeonCountFormat;
    public static string UI_DailyDungeonResetMsg;
    public static string UI_CannotDailyDungeonResetMsgByFullCount;
    public static string UI_CannotDailyDungeonResetMsgByRefreshCount;
    public static string UI_TrainingRoom_SelectableFood;
    public static string UI_PvP_RankingInfoTitle;
    public static string UI_PvP_MyInfoTitle;
    public static string UI_PvP_CurrentRewardFormat;
    public static string UI_PvP_NextRewardFormat;
    public static string UI_PvP_MyInfoFormat;
    public static string UI_Count;
    public static string UI_Pvp_RemainTimeFormat;
    public static string UI_Pvp_RemainTimeFormatSeconds;
    public static string UI_Pvp_Applies;
    public static string UI_PvP_EmptyLeaderBoard;
    public static string UI_PvP_NotOpened;
    public static string UI_TrainingRoom_EvolutionNewSkillGet;
    public static string UI_TrainingRoom_EvolutionNewSkinGet;
    public static string UI_TrainingRoom_SkillUpTitle;
    public static string UI_TrainingRoom_SkillUpSelectHeroList;
    public static string UI_TrainingRoom_SkillUpSelectHeroMessage;
    public static string UI_TrainingRoom_SkillUpNoCandidates;
    public static string UI_Blacksmith_DisassembleCandidates;
    public static string UI_Blacksmith_DisassembleConfirm;
    public static string UI_DisassembleConfirmMessage;
    public static string UI_Balcksmith_ReinforceLevelLabel;
    public static string UI_Blacksmith_ReinforceCandidates;
    public static string UI_Blacksmith_SelectTarget;
    public static string UI_Blacksmith_SelectEquipment;
    public static string UI_Blacksmith_RequiredMaterials;
    public static string UI_Blacksmith_SelectHero;
    public static string UI_Blcaksmith_OptionFixNotification;
    public static string UI_Blacksmith_ModifyOptionHeroSelect;
    public static string UI_Blacksmtih_ModifyOptionRunningTime;
    public static string UI_Blacksmtih_SelectWorkers;
    public static string UI_ErrorIDFormat;
    public static string UI_ErrorNotificationMessage;
    public static string UI_ArenaResultRankUpFormat;
    public static string UI_ArenaResultRankDownFormat;
    public static string UI_ArenaResultRankDefaultFormat;
    public static string UI_Blacksmith_DisassembleResultSubTitle;
    public static string UI_Acquired;
    public static string UI_ArenaWinningStreakMsgFormat;
    public static string UI_ArenaScoreMsgFormat;
    /// <summary>
    /// If this value is shown in a Unity UI text component with rich text enabled, tags such as
    /// &lt;color&gt; inside the string are rendered as markup rather than printed. A literal "&lt;"
    /// may then be read as the start of a tag.
    /// </summary>
    public static string UI_PvP_MyInfoFormatWithColor;
    public static string UI_ScoreReward;
    public static string UI_RankRewardTextFormat;
    /// <summary>
    /// The P format specifier multiplies by 100 and adds the culture's percent sign. "{0:P0}" with
    /// 0.15 gives "15%" under en-US. Passing 15 instead gives "1,500%".
    /// </summary>
    public static string UI_RankRewardPercentageTextFormat;
    public static string UI_ModifyFixButtonBlocked;
    public static string UI_NotEnoughArenaTicket;
    public static string UI_Exploration_AreaInfo;
    public static string UI_Exploration_Tip;
    public static string UI_Exploration_Duration;
    public static string UI_Exploration_Rewards;
    public static string UI_Exploration_PartyInfo;
    public static string UI_ExplorationPointDescription;
    public static string UI_MercenaryBroker_ConditionAlways;
    public static string UI_MercenaryBroker_ConditionTitle;
    public static string UI_MercenaryBroker_ConditionStatFormat;
    public static string UI_MercenaryBroker_ConditionClassFormat;
    public static string UI_SexMale;
    public static string UI_SexFemale;
    public static string UI_MercenaryBrokerTitle;
    public static string UI_MercenaryBrokerAlwaysTitle;
    public static string UI_MercenaryBrokerSpecialTitle;
    public static string UI_MercenaryImmediateRefreshLabel;
    public static string UI_MercenaryRefreshTimeLabel;
    public static string UI_MercenarySpecailRequestImmediateRefreshConfirmMessage;
    public static string UI_ExplorationComplete;
    public static string UI_Exploration_FoundedDungeon;
    public static string UI_Exploration_MasteryPointIncreased;
    public static string UI_Mercenary_Warning;
    public static string UI_HeroInParty;
    public static string UI_Mercenary_CandidateListLabel;
    public static string UI_PopUp_HighGradeHeroIncludedConfirm;
    public static string UI_ReturnToMercenaryListButtonLabel;
    public static string UI_CashshopPurchaseButton;
    /// <summary>
    /// The day and hour variants are separate slots. When one is filled from a TimeSpan, note that
    /// Hours is only the hour part while TotalHours counts the whole span: for 1 day 3 hours, Days
    /// is 1, Hours is 3 and TotalHours is 27.
    /// </summary>
    public static string UI_LastConnectTimeHourFormat;
    public static string SendDone;
    public static string UI_Friend_DeleteFriend;
    public static string UI_Friend_RequestButton;
    public static string UI_Friend_WaitingRequestListLabel;
    public static string UI_Friend_SearchFriend;
    public static string UI_Friend_RecommendedFriendList;
    public static string UI_Friend_TypeInFriendId;
    public static string UI_Frined_NoFriends;
    public static string UI_Frined_NoFriendsToRecommend;
    public static string UI_Cashshop_PurchaseMsgFormat;
    public static string UI_Cashshop_CostSelectHeroMsg;
    public static string UI_Cashshop_CostSelectEquipMsg;
    public static string UI_Friend_AcceptDone;
    public static string UI_Friend_CannotAcceptMore;
    public static string UI_Friend_DeleteDone;
    public static string UI_Friend_SendRequestDone;
    /// <summary>
    /// No lock or volatile guards these fields. A reference write is atomic in .NET, so a reader on
    /// another thread sees either the old string or the new one, never a torn value. However, no
    /// order across several slots is guaranteed, so a batch of assignments can be observed half
    /// done.
    /// </summary>
    public static string UI_ServerIsMaintenanceMsgFormat;
    public static string UI_Friend_Decline;
    public static string UI_Friend_DeclineDone;
    public static string UI_Mercenary_UpdateTimePassed;
    public static string UI_UnavailableRefillStamina;
    public static string UI_CompleteRefillStamina;
    public static string UI_RefillArenaTicket;
    public static string UI_UnavailableRefillArenaTicket;
    public static string UI_CompleteRefillArenaTicket;
    public static string UI_HonorShop_InfoLayerTitle;
    public static string UI_ExploreButton;
    public static string UI_PackageProductPurchased;
    public static string UI_WaitForNextUpdate;
    public static string UI_AcquirableHero;
    public static string UI_AcquirableEquip;
    public static string UI_PackageGems;
    public static string UI_PackageGolds;
    public static string UI_FreeSummonNow;
    public static string UI_InnCustomize_CancelBuildMsg;
    public static string EquipmentShort;
    public static string UI_NoRewardItems;
    public static string UI_StatAbbreviationDesc;
    public static string UI_ShortageFriendshipPoint;
    public static string UI_CompletedTraining;
    public static string UI_CompletedFloorReinforce;
    public static string UI_CompletedSleeping;
    public static string UI_RequiredMaterials_Small;
    public static string UI_HeroMaxLevel;
    public static string Modify;
    public static string UI_MainStoryNameFormat;
    public static string UI_EmptyEnhancementPotion;
    public static string UI_PvpResultTitle;
    public static string UI_Frined_NoFriendsRequests;
    public static string UI_Gacha_NewHeroes;
    public static string UI_Gacha_NewEquipments;
    public static string UI_StaminaRefillMsg;
    public static string UI_ExplorationInsufficientFreeHero;
    public static string UI_Gacha_NewRune;
    public static string UI_Gacha_NewHero;
    public static string UI_LocalLoginWarning;
    public static string UI_StageUnlockRequireStartQuestMsg;
    public static string UI_StageUnlockRequireCompleteQuestMsg;
    public static string UI_StageUnlockRequirePreviousStage;
    public static string UI_LocalLoginNotAccepted;
    public static string UI_MercenaryBroker_HonorHero;
    public static string UI_ServerTimeOutMsg;
    public static string UI_InvalidBoostRequest;
    public static string UI_FriendCountMaxCount;
    public static string UI_PubCommissionReceive;
    public static string UI_MercenaryIncludesHeroesInParty;
    public static string UI_UseHeroInPartyToSkillUp;
    public static string UI_PacketIDUnmatched;
    public static string UI_SkipNoticeToday;
    public static string UI_EventLeftTime;
    public static string UI_EventDurationFormat;
    public static string UI_GiveUp;
    public static string UI_PubRequstRefreshLimitReached;
    public static string UI_FloorReinforceCannotBeCanceled;
    public static string UI_PrivateIDNoticeMsg;
    public static string UI_Mercenary_WarningConfirm;
    public static string UI_Mercenary_Warning4Herores;
    public static string UI_Mercenary_FixedRewards;
    public static string UI_Mercenary_RandomRewards;
    public static string UI_GrowthTip_Title;
    public static string UI_GrowthTip_EquipEnhance;
    public static string UI_GrowthTip_EquipCraft;
    public static string UI_GrowthTip_EquipModification;
    public static string UI_GrowthTip_HeroEnhance;
    public static string UI_GrowthTip_HeroEvolution;
    public static string UI_GrowthTip_HeroSkillUp;
    public static string UI_GrowthTipDesc_EquipEnhance;
    public static string UI_GrowthTipDesc_HeroEnhance;
    public static string UI_GrowthTipDesc_HeroTranscend;
    public static string UI_GrowthTipDesc_EquipCraft;
    public static string UI_GrowthTipDesc_HeroSkillUp;
    public static string UI_GrowthTipDesc_EquipModification;
    public static string UI_CashShop_GemFirstPurchase;
    public static string UI_PackageCanBePurchasedEveryMonth;
    /// <summary>
    /// A positive sign is not added automatically: "{0}" with 5 prints "5". A section format such
    /// as "{0:+#;-#;0}" prints "+5", "-5" or "0" depending on the sign of the value.
    /// </summary>
    public static string UI_Pvp_PlusRankFormat;
    public static string UI_Handle_QuestNotYet;
    public static string UI_Handle_QuestAlreadyCleared;
    public static string UI_Handle_CashShop_CannotFreePurchase;
    public static string UI_FriendshipPointSentMsg;
    public static string UI_FriendshipPointObtainedMsg;
    public static string UI_CollectEventGetItem;
    public static string UI_CollectEventAlreadyGetReward;
    public static string UI_EventTerminated;
    public static string UI_EventRewardReceivedMsg;
    public static string UI_MasteryNotEnough_ButFullParty;
    public static string UI_QuestCookCannotBeCanceled;
    public static string UI_Exploration_GuerrillaAreaLabel;
    public static string UI_Exploration_GuerrillaDifficulty_Easy;
    public static string UI_Exploration_GuerrillaDifficulty_Normal;
    public static string UI_Exploration_GuerrillaDifficulty_Hard;
    public static string UI_Exploration_CancelMsg;
    public static string UI_EventItemCollectRepeat;
    public static string UI_EventItemCollectOnce;
    public static string UI_CannotLoginSocialAccount;
    public static string UI_Mercenary_WarningGrade1Herore;
    public static string BattleMenuName_PvP;
    public static string BattleMenuName_Raid;
    public static string BattleMenuName_GuerrillaDungeon;
    public static string BattleMenuName_DailyDungeon;
    public static string UI_MercenaryTradeHeroRequiredLevel;
    public static string UI_AvailableChannelsMsg;
    public static string UI_DailyDungeonRefreshedMsg;
    public static string BattleMenuName_HonorPvP;
    public static string UI_HonorArena_WinScoreLabel;
    public static string UI_HonorArena_LossScoreLabel;
    public static string UI_HonorArena_SelectEnemy;
    public static string UI_HonorArena_FreeRefresh;
    public static string UI_HonorArena_Refresh;
    public static string UI_HonorArena_FreeRefreshRemainTime;
    public static string UI_HonorArena_RefreshMathchingListWithGem;
    public static string UI_HonorArena_MatchingListTitle;
    public static string UI_HonorArena_ScoreSuffix;
    public static string UI_HonorArena_GradeLimited;
    public static string UI_HonorArena_GradeLimitedHeroInParty;
    public static string UI_Arena_UserInfoTitle;
    public static string UI_HonorArena_RewardPointFormat;
    public static string UI_HonorArena_Preview_WinnerEmpty;
    public static string UI_HonorArena_Preview_HallOfFameButtonLabel;
    public static string UI_HonorArena_Title;
    public static string UI_HonorArena_ArenaOfTheWeekTitleFormat;
    public static string UI_HonorArena_EmptySuperGrandSlammer;
    public static string UI_HonorArena_WinnerInfo;
    public static string UI_HonorArena_SuperGrandSlammerInfo;
    public static string UI_HonorArena_SuperGrandSlamParyDescLabelFormat;
    public static string UI_HonorArena_SuperGrandSlamHelp;
    public static string UI_HonorArena_SuperGrandSlamHelp_Summary;
    public static string UI_HonorArena_SuperGrandSlamHelp_Benefit1;
    public static string UI_HonorArena_SeasonIndexFomat;
    public static string UI_HonorArena_HallOfFameTitleFormat;
    public static string UI_HonorArena_SelectWinnerCharacterTitle;
    public static string UI_HonorArena_SelectWinnerCharacterDescription;
    public static string UI_HonorArena_SelectWinnerCharacterConfirm;
    public static string UI_HonorArena_EmptyWinner;
    public static string UI_HonorArena_SelectRewardRune;
    public static string UI_HonorArena_SelectRewardRuneDescription;
    public static string UI_HonorArena_SelectRewardRuneConfirm;
    public static string UI_HonorArena_SelectWinnerCharacterDone;
    public static string UI_HonorArena_EmptyLeaderBoard;
    public static string UI_HonorArena_MyInfoTitle;
    public static string UI_PvPGroupButtonLabel;
    public static string UI_HonorArena_NoSuperGrandSlammer;
    public static string UI_Friendshippoint_Full;
    public static string UI_DeleteAllFriendRequests;
    public static string UI_DeleteAllFriendRequestsMsg;
    public static string UI_ServerIsMaintenanceMsgFormatWithLocalTime;
    public static string UI_ServerIsMaintenanceCustomMsgFormatWithLocalTime;
    /// <summary>
    /// Strings are immutable, so assigning a new value replaces the reference held by this field.
    /// Code that copied the old string, for example into a label, keeps the old text until it reads
    /// the field again.
    /// </summary>
    public static string LanguageName;

    // UI_LayerTab_* = "UI_LayerTab_"
    public static string UI_LayerTab_TabForward;
    /// <summary>
    /// nameof(ConstString.UI_LayerTab_TabBackward) yields the identifier text itself, whatever the
    /// field holds. The field's value is only what was last assigned, and the two match only if
    /// some code makes them match.
    /// </summary>
    public static string UI_LayerTab_TabBackward;

    // UI_Blacksmith_ItemReclassify* = "UI_Blacksmith_ItemReclassify"
    public static string UI_LayerTab_ItemReclassify;
    public static string UI_Blacksmith_ItemReclassifyDescription;
    public static string UI_Blacksmith_SelectCatalyst;
    public static string UI_Blacksmith_ReclassifyCandidates;
    public static string UI_Blacksmith_SelectCatalystDescription;
    public static string UI_Blacksmith_NoCatalyst;
    public static string UI_Blacksmith_ConfirmReclassification;
    public static string UI_Reclassify;
    public static string UI_Catalyst;
    public static string UI_Equipment;
    public static string UI_Blacksmith_CatalystCandidates;

    public static string UI_ArenaSuddenDeathDescription;

    public static string UI_GiveUpBattle;
    public static string UI_RetryDungeon;

    public static string UI_RemoveDungeonRecord;
    public static string UI_AccountConnectSubTitle;
    public static string UI_AccountConnectWarningMsg;

    public static string UI_AccountConnect_AlreadyHaveTavern;

    /// <summary>
    /// When Unity's Enter Play Mode options disable domain reload, static fields keep their values
    /// from the previous play session in the editor. These slots then start a session already
    /// filled, or holding text from the last run, instead of null.
    /// </summary>
    public static string UI_ChatServerConnectFailed;
    public static string UI_HeroGachaEvent_RemainTimeMsgFormat_Day;
    public static string UI_HeroGachaEvent_RemainTimeMsgFormat_Hour;
    public static string UI_CompletedItemModify;

    public static string UI_HonorArena_NotAppliedMsg;

    // UI_Infinite_* = "UI_Infinite_"
    public static string BattleMenuName_Infinite;
    public static string UI_Infinite_Title;
    public static string UI_Infinite_RankingTitle;
    public static string UI_Infinite_MyInfoTitle;
    public static string UI_Infinite_RankRewardPopupTitle;
    public static string UI_Infinite_FirstClearRewardPopupTitle;
    public static string UI_Infinite_TodayTitle;
    public static string UI_Infinite_RoundTitle;
    public static string UI_Infinite_MyRankingTitle;
    public static string UI_Infinite_MyScoreTitle;
    public static string UI_Infinite_MyWaveTitle;
    public static string UI_Infinite_MyRanking;
    public static string UI_Infinite_MyWave;
    public static string UI_Infinite_RoundSubTitle;
    public static string UI_Infinite_Reset;
    public static string UI_Infinite_NoRecord;
    public static string UI_Infinite_RemainTimeFormat;

    // UI_InfiniteShop_* = "UI_InfiniteShop_"
    public static string UI_InfiniteShop_Title;

    // UI_Infinite_* = "UI_Infinite_"
    public static string UI_Infinite_ResetRoundQuestion;
    public static string UI_Infinite_ResetRoundComplete;
    public static string UI_Infinite_UnavailableResetRound;
    public static string UI_Infinite_RankReward;
    public static string UI_Infinite_WaveReward;

    public static string RestInPeace;
    public static string UI_Pvp_NotApplied;

    public static string UI_SuspiciousAccountDetected;

    // UI_Guild* = "UI_Guild"
    public static string UI_CreateGuild;

    public static string UI_GuildNameSubTitle;
    public static string UI_GuildDescriptionSubTitle;
    public static string UI_GuildJoinTypeSubTitle;
    public static string UI_GuildNoticeSubTitle;

    public static string UI_PublicGuild;
    public static string UI_PrivateGuild;

    public static string UI_GuildNameExistCheck;
    public static string UI_GuildNameExists;
    public static string UI_GuildNameNotVerified;
    public static string UI_YouCanUseThatGuildName;

    public static string UI_ToCreateGuild;
    public static string UI_InfiniteDungeon_TagHero;
    public static string UI_PleaseCheckGuildName;

    public static string UI_GuildPointText;
    public static string UI_GuildTodayAttendCheckText;
    public static string UI_GuildYesterdayAttendCheckText;
    public static string UI_GuildShop;
    public static string UI_ShowGuildRank;
    public static string UI_AttendCheck;
    public static string UI_AttendReward;
    public static string UI_GuildMember;
    public static string UI_UserCount;
    public static string UI_GuildAttendCheckCompleteMsg;
    public static string UI_AlreadyGuildAttendCheckMsg;

    public static string UI_GuildAttendRewardReceived;
    public static string UI_AlreadyGuildAttendRewardReceived;
    public static string UI_CannotReceiveGuildAttendReward;

    public static string UI_GuildMasterCannotDeleteAccount;
    public static string UI_GuildCreateSuccessMsg;
    public static string UI_GuildCreateFailMsg;

    public static string UI_GuildInfoTabText;
    public static string UI_GuildReinforceTabText;
    public static string UI_GuildMercenaryTabText;
    public static string UI_GuildManageTabText;

    public static string UI_GuildDeleteQuestionMsg;
    public static string UI_OnlyMasterInGuildBeforeDeleteGuildMsg;
    public static string UI_GuildDeleteSuccessMsg;
    public static string UI_RewardMailBoxTab;
    public static string UI_TextMailBoxTab;
    public static string UI_TextMailShowButton;
    public static string UI_TextMailDeleteButton;
    public static string UI_TextMailDeleteConfirmMsg;
    public static string UI_TextMailReceiveTitle;
    public static string UI_TextMailSendTitle;

    public static string UI_GuildCreateTabText;
    public static string UI_GuildSearchTabText;
    public static string UI_GuildRankingTabText;
    public static string UI_GuildJoinManageTabText;

    public static string UI_GuildJoinPrivate;
    public static string UI_GuildJoinPublic;

    public static string UI_Guild_TypeGuildName;
    public static string UI_SearchGuildFailed;
    public static string UI_SearchGuildDescription;
    public static string UI_GuildSearchButton;
    public static string UI_RecommendGuildList;

    // UI_InfiniteResult*
    public static string UI_InfiniteResult_Title;
    public static string UI_InfiniteResult_RoundTitle;
    public static string UI_InfiniteResult_TodayTitle;
    public static string UI_InfiniteResult_RoundWaveTitle;
    public static string UI_InfiniteResult_RoundScoreTitle;
    public static string UI_InfiniteResult_RoundLowMimicScoreTitle;
    public static string UI_InfiniteResult_RoundNormalMimicScoreTitle;
    public static string UI_InfiniteResult_RoundGoldMimicScoreTitle;
    public static string UI_InfiniteResult_TodayRankTitle;
    public static string UI_InfiniteResult_TodayWaveTitle;
    public static string UI_InfiniteResult_TodayRoundTitle;
    public static string UI_InfiniteResult_TodayTotalScoreTitle;

    public static string UI_InfiniteResult_MyRanking;
    public static string UI_InfiniteResult_WaveScore;

    // UI_InfinitePlaySetting*
    public static string UI_InfinitePlaySetting_Title;
    public static string UI_InfinitePlaySetting_SkipWaveDesc;
    public static string UI_InfinitePlaySetting_NoCandidatesMessage;

    public static string UI_GuildNotJoined;

    /// <summary>
    /// A string held in a field cannot act as an interpolated string, because $"..." works only on
    /// literals in source. Text held in this slot can be filled only through calls such as
    /// string.Format or Replace at run time.
    /// </summary>
    public static string UI_InfiniteShop_BuyItemMsgFormat;
    public static string UI_UseMimicCoinMessageTemplate;

    public static string UI_InfinitePlaySetting_SkipWavePowerTitle;
    public static string UI_InfinitePlaySetting_GoldMimicProbTitle;
    public static string UI_Infinite_CurrentWave;
    public static string UI_Infinite_CurrentWaveFormat;
    public static string UI_Infinite_HeroTagCoolTimeNoti;

    public static string UI_Infinite_EmptyLeaderBoard;

    public static string UI_NoGuildRanking;
    public static string UI_GuildIconSubTitle;

    public static string UI_SelectGuildLogo;
    public static string UI_SelectGuildFlag;
    public static string UI_GuildNameChangedMsg;
    public static string UI_SelectGuildLogoPreview;
    public static string UI_SelectGuildLogoBG;
    public static string UI_SelectGuildLogoFG;
    public static string UI_PleaseSelectGuildCountry;
    public static string UI_GuildNameFormat;
    public static string UI_GuildMasterTitle;
    public static string UI_GuildExpText;
    public static string UI_PolicyAgreementTitle;
    public static string UI_PolicyDisagreeWarning;
    public static string UI_AgreeFlagNotChecked;
    public static string UI_PolicyAgree;
    public static string UI_GuildNoticeInvalid;
    public static string UI_GuildRankingTitleText;

    public static string UI_Infinite_RoundEnter;
    public static string UI_Infinite_UnavailableRound;

    public static string UI_GuildJoinCompleted;
    public static string UI_GuildJoinRequestSent;
    public static string UI_GuildNotExist;
    public static string UI_AlreadySentGuildJoinRequest;
    public static string UI_CancelGuildJoinRequest;
    public static string UI_GuildJoinRequestCanceled;
    public static string UI_NoJoinRequestSentGuild;

    public static string UI_DeleteAllTextMail;
    public static string UI_DeleteTextMailCompletedMsg;
    public static string UI_DeleteAllTextMailCompletedMsg;
    public static string UI_NoCandidateDeleteTextMailMsg;
    public static string UI_SendTextMailTitleExample;
    public static string UI_SendTextMailBodyExample;
    public static string UI_SendTextMailCompletedMsgFormat;
    public static string UI_DeleteWrittenTextMailMsg;

    /// <summary>
    /// A static field keeps its string reachable for the lifetime of the app domain. When the field
    /// is reassigned, the old string becomes collectable unless other code still holds it.
    /// </summary>
    public static string UI_SettingPopUp_PurchaseInfo;

    public static string UI_Infinite_SkipWaveConfirm_Title;
    public static string UI_Infinite_SkipWaveConfirm_Message;
    public static string UI_Infinite_SkipWaveConfirm_Ok;
    public static string UI_Infinite_MaxWaveNotification;
    public static string UI_Infinite_CandidateHero;

    public static string UI_Infinite_SkipWaveComplete;

    public static string UI_EmptyTitleOrBodyTextMail;
    public static string UI_SendTextMailToGuildMemberCompletedMsg;
    public static string UI_AllGuildMember;

    public static string UI_UserNameChangedMsg;
    public static string UI_SendTextMail;
    public static string UI_GameStart;

    // UI_GameStartWith*
    public static string UI_GameStartWithGoogle;
    public static string UI_GameStartWithGameCenter;
    public static string UI_GameStartWithFacebook;
    public static string UI_GameStartWithTwitter;
    public static string UI_GameStartWithDataTransfer;
    // UI_DataTransfer*
    public static string UI_DataTransferLogin;
    public static string UI_DataTransferUserID;
    public static string UI_DataTransferCode;
    public static string UI_DataTransferTypeUserID;
    public static string UI_DataTransferTypeCode;
    public static string UI_DataTransferErrorUserName;
    public static string UI_DataTransferErrorCode;
    public static string UI_DataTransferErrorTime;
    public static string UI_DataTransferIssueCode;
    public static string UI_DataTransferIssueCodeNoticeMessage;
    public static string UI_DataTransferCopy;
    public static string UI_DataTransferCodeValidityPeriod;

    public static string UI_SendGuildTextMail;
    public static string UI_GuildInfoManageSubTitle;

    // UI_ChangeGuild*
    public static string UI_ChangeGuildNameButton;
    public static string UI_ChangeGuildDescriptionButton;
    public static string UI_ChangeGuildJoinTypeButton;
    public static string UI_ChangeGuildLogoButton;

    // UI_GuildMemberManage*
    public static string UI_GuildMemberManageSubTitle;
    public static string UI_GuildMemberManageButton;
    public static string UI_GuildJoinRequestManageButton;

    // UI_Guild*
    public static string UI_ExitGuild;
    public static string UI_DeleteGuild;
    public static string UI_GuildQuitQuestionMsg;
    public static string UI_GuildQuitSuccessMsg;

    public static string UI_RecentAttendCheckFormat;
    public static string UI_RecentGuildPointFormat;


    public static string UI_ForceQuitGuild;
    public static string UI_TransferGuild;

    public static string UI_GuildNameBlockDescriptionLabel;
    public static string UI_GuildNameChangeMsg;

    public static string UI_GuildDescriptionChangeMsg;
    public static string UI_GuildJoinTypeChangeMsg;

    public static string UI_Infinite_MimicCoin;
    public static string UI_Infinite_GiveUpBattle;
    public static string UI_Infinite_HeroTagAvailable;

    // UI_Guild*ChangedMsg
    public static string UI_GuildDescriptionChangedMsg;
    public static string UI_GuildJoinTypeChangedMsg;
    public static string UI_GuildLogoChangedMsg;

    public static string UI_GuildStatusNoChangedMsg;

    public static string UI_Contact;

    // UI_Inifnite_*
    public static string UI_Infinite_HelpItemDesc;

    // UI_Guild*
    public static string UI_GuildForceQuitMsgFormat;
    /// <summary>
    /// Each guild action has a question text and a completion text as separate format slots. The
    /// caller picks the one that matches the step it is at, and both need values before they are
    /// formatted.
    /// </summary>
    public static string UI_GuildForceQuitCompleteMsgFormat;
    public static string UI_GuildTransferMsgFormat;
    public static string UI_GuildTransferCompleteMsgFormat;
    public static string UI_GuildJoinRequestAcceptMsgFormat;
    public static string UI_GuildJoinRequestAcceptCompleteMsgFormat;
    public static string UI_GuildJoinRequestRefuseMsgFormat;
    public static string UI_GuildJoinRequestRefuseCompleteMsgFormat;

    public static string UI_AlreadyGuildJoined;
    public static string UI_InvalidGuildJoinRequest;
    public static string UI_NoGuildJoinRequest;
    public static string UI_AlreadyGuildJoined_JoinRequestButton;

    public static string UI_PurchaseInfo;
    // UI_PurchseInfo*
    public static string UI_PurchseInfoFree;
    public static string UI_PurchseInfoCharged;

    public static string UI_PurchseInfoNotice;
    public static string UI_GuildAttendCheck_GetReward;
    public static string UI_GuildAttendCheck;
    public static string CannotTagHero;
    public static string UI_CashshopMoreInfoWeb;
    public static string UI_UseGuildPointMessageTemplate;
    public static string UI_NotEnoughGuildPoint;
    public static string UI_GuildShopProductPurchaseComplete;
    public static string UI_GuildShopPurchaseFormat;
    // UI_*Law
    public static string UI_CommerceLaw;
    public static string UI_BillingLaw;

    public static string UI_MainButtonSupport;
    public static string UI_MainButtonEventNotice;

    public static string UI_CouchBaseLockFailedErrorMsg;

    public static string UI_NoGuildMember;
    public static string UI_Infinite_CannotTagAnyMore;

    // UI_GuildReinforce* -> 길드 건축
    public static string UI_GuildReinforceStartButton;
    public static string UI_GuildReinforceVolunteerButton;
    public static string UI_GuildReinforceEditVolunteerButton;
    public static string UI_GuildReinforceDetailInformation;
    public static string UI_GuildReinforce_SelectHero;
    public static string UI_CheckAgeTypeYear;
    public static string UI_CheckAgeTypeMonth;
    public static string UI_CheckAgeInfoMessage;
    public static string UI_CheckAgeTitle;
    /// <summary>
    /// The three age-group messages are separate fields numbered only in their names. Code that
    /// chooses one from a group number must map the number itself, for example 2 to
    /// UI_CheckAgeGuideMessageLimitAgeGroup2.
    /// </summary>
    public static string UI_CheckAgeGuideMessageLimitAgeGroup1;
    public static string UI_CheckAgeGuideMessageLimitAgeGroup2;
    public static string UI_CheckAgeGuideMessageLimitAgeGroup3;
    public static string UI_CheckAgeLimitMonth;
    public static string UI_CheckAgeLimitType1;
    public static string UI_CheckAgeLimitType2;
    public static string UI_CheckAgeWarningMessage;
    public static string UI_CheckAgeConfirmMessage;
    public static string UI_CheckAgeConfirmAgeFormat;
    public static string UI_PurchaseLimitedByAge;
    public static string UI_PointPerMinute;
    public static string UI_GuildReinforceVolunteerHero;
    public static string GuildReinforcing;  // 길드 건축 중
    public static string UI_GuildReinforce_MasterMustVolunteerMoreThanOne;
    public static string UI_GuildReinforce_NotGuildMaster;
    public static string UI_GuildReinforce_EstimateMinuteFormat;
    public static string UI_GuildReinforce_EstimateHourFormat;
    public static string UI_GuildReinforce_EstimateDayFormat;
    public static string UI_GuildItem_MasterNameFormat;
    public static string UI_GuildReinforceStatusMiddleBar;

    // UI_*KeyWord or KeyWord -> 단어만 출력될 것! 다른 문구와 혼동 여지 없음!
    public static string Detail;    // 상세 (정보)
    public static string Simply;    // 간단히 (보기)
    /// <summary>
    /// The _K and _M slots hold only text. Any scaling of the number shown beside them is
    /// arithmetic done by the caller. In C#, 1500 / 1000 is 1 with int operands and 1.5 with double
    /// operands, which changes what appears next to the suffix.
    /// </summary>
    public static string UI_PointPerMinute_K;
    public static string UI_PointPerMinute_M;

    public static string UI_GuildReinforceAccelerate;
    public static string UI_AccelerateGuildReinforceMsg;
    public static string UI_CannotAccelerateGuildReinforce;
    public static string UI_AccelerateGuildReinforceCompleteMsg;
    // 길드 건축 끝
    public static string UI_SalesEquipItem_GradeTitle;
    public static string UI_SalesEquipItem_InnerGradeTitle;

    // "UI_GuildInfoTab"
    public static string UI_GuildInfoTab_TitleText;
    // "UI_GuildCreate"
    public static string UI_GuildCreateTab_TitleText;
    // "UI_GuildJoinManage"
    public static string UI_GuildJoinManageTab_TitleText;

    public static string UI_GuildDeleteWarning;
    public static string UI_GuildExitWarning;
    public static string UI_CannotGuildReinforce;

    public static string UI_TextMailBoxItemFormat;
    public static string UI_Sender;
    public static string UI_Receiver;
    public static string UI_HeroManagement_SalesMiscDescription1;
    public static string UI_HeroManagement_SalesMiscDescription2;
    public static string UI_HeroManagement_SalesMiscDescription3;

    public static string UI_Mercenary_HeroLockWarning;
    public static string UI_TrainingRoom_SkillEnhance_HeroLockWarning;
    public static string UI_HeroLocked;
    public static string UI_GuildIsFull;
    public static string UI_CannotDeleteLockedTextMail;
    public static string Friend;

    public static string UI_TodayAttendCheckStatusFormat;
    public static string UI_YesterdayAttendCheckStatusFormat;

    public static string UI_GuildAttendRewardList;

    // UI_HeroDetailControl_*
    public static string UI_HeroDetailControl_DoSomething;
    // _Reinforce_
    public static string UI_HeroDetailControl_Reinforce_MaxLevel;
    // _Evolution_
    public static string UI_HeroDetailControl_Evolution_MaxLevel;
    public static string UI_HeroDetailControl_Evolution_NotMaxLevel;
    // _SkillEnhance_
    public static string UI_HeroDetailControl_SkillEnhance_MaxLevel;
    public static string UI_HeroDetailControl_SkillEnhance_NotExistSameHero;
    // _Training_
    public static string UI_HeroDetailControl_Training_MaxLevel;
    public static string UI_HeroDetailControl_Training_RoomFull;

    // UI_Blacksmith_Disassemble*
    public static string UI_Blacksmith_Disassemble_Materials;

    public static string UI_PaidGemAmount;
    public static string UI_OnlyCanBePurchasedByPaidGemWarning;

    public static string UI_PaidGemShop_InfoLayerTitle;
    public static string UI_HeroDetailCollection_Preview;
    public static string UI_HeroDetailCollection_Evolution;
    public static string UI_HeroDetailCollection_HeroLevel;
    public static string UI_HeroDetailCollection_SkillLevel;
    public static string UI_EventAttendReward;
    public static string UI_WinDungeonRebirthConfirmMsg;
    public static string UI_ResetAccountCompleteMsg;
    public static string UI_LogoutAccountCompleteMsg;

    // UI_AccountConnect
    public static string UI_AccountConnectComplete;
    public static string UI_Reclassify_NotAvailableByModifying;
    public static string UI_AutoSkillBlocked;
    public static string UI_HeroDetail_EvaluationButton;

    public static string UI_HeroManagement_CannotSellEquip;
    public static string UI_HeroCollection_NormalTabTitle;
    public static string UI_HeroCollection_HonorTabTitle;

    public static string UI_HeroCollection_NormalTabSubTitle;
    public static string UI_HeroCollection_HonorTabSubTitle;

    public static string UI_Blacksmith_InvalidReinforceLevel;
    public static string UI_Blacksmith_ReinforceConfirm;

    public static string UI_TrainingRoom_ReinforceLevelLabel;
    public static string UI_TrainingRoom_InvalidReinforceLevel;
    public static string UI_TrainingRoom_ReinforceConfirm;
    public static string UI_AvailableCookList;
    public static string UI_AvailableProductList;

    public static string UI_RestaurantTab_Available;
    public static string UI_RestaurantTab_Working;

    public static string UI_AlchemyTab_Available;
    public static string UI_AlchemyTab_Working;

    public static string UI_Blacksmith_CraftCandidates;
    public static string UI_Blacksmith_CraftConfirm;
    public static string UI_NoCandidateItemToCraftMsg;

    public static string UI_EquipableClass_Title;
    public static string UI_EquipSalePrice_Title;

    // Ui_ItemCraftTab
    public static string Ui_ItemCraftTab;
    public static string UI_Restaurant_SelectItem;
    public static string UI_Alchemy_SelectItem;
    public static string UI_Restaurant_NoWorking;
    public static string UI_Alchemy_NoWorking;
    public static string UI_InProgress;
    public static string UI_RequiredLevel;
    public static string UI_OwnItemList;
    public static string UI_GachaBonusDesc;
    public static string UI_Worker_DurationTitle;
    public static string UI_Worker_NecessaryGoldTitle;
    public static string UI_Worker_NecessaryMaterialTitle;
    public static string UI_Worker_Count;

    public static string UI_HonorShopTitleSuffix;
    public static string UI_HonorShopDescSuffix;
    public static string UI_HonorArena_SelectRewardRuneDone;
    public static string UI_QuestCompleteTitle;

    public static string UI_ScenarioDungeon_UseTicketLabel;
    public static string UI_ScenarioDungeon_UseTicketResultListLabel;
    public static string UI_ScenarioDungeon_NotClearedYet;
    public static string UI_ScenarioDungeon_NotEnoughDungeonTicket;

    public static string ReleaseItem;
    public static string UI_Blacksmith_SelectTargetCraftRecipe;

    public static string UI_Gacha_NewItem;
    public static string MimicCoin;

    public static string Mileage;
    public static string UI_CannotBuyPopUp_NotEnoughMileageMsg;

    public static string UI_UseMileageMessageTemplate;
    public static string UI_StatTypeBattle;
    public static string UI_StatTypeResist;
    public static string UI_StatTypeBattleSupport;
    public static string UI_StatTypeLiving;
    public static string UI_PatchDownloading;
    public static string UI_PatchDecompressing;
    public static string UI_PatchListDownloading;
    public static string UI_CannotRequestPopUp_NotImplementedHeroEvaluation;
    public static string UI_UnlimitedMail;
    public static string UI_ClearTicketShopItem;
    public static string UI_EquipItemControl_EquippedItem;
    public static string UI_EquipItemControl_EquipNewItem;
    public static string UI_ClearTicketPackageNotificationMessage;
    public static string UI_HeroDetailCollection_ReinforceLevel;
    public static string UI_ScenarioDungeon_UseTicketTemplate;
    public static string UI_ScenarioDungeon_UseTicketConfirm;
    public static string UI_InvalidYearAndMonth;
    public static string UI_ScenarioDungeon_UseAllTicketsLabel;
    public static string UI_ScenarioDungeon_UseTicketInfo;
    public static string UI_AccountDeletedUser;
    public static string UI_DataTransfer_WarningMsg;
    public static string UI_Friend_RecommendButton;
    public static string UI_FriendRecommendMsgFormat;
    public static string UI_MyInviteCode;
    public static string UI_TargetInviteCode;
    public static string UI_InviteCodeTab_SubTitle;
    public static string UI_FriendsCountInviteMeFormat;
    public static string UI_RecommendFriend;
    public static string UI_AlreadyUsedInviteCode;
    public static string UI_AccountConnectJPN_AlreadyHaveTavern;
    public static string UI_AccountConnectJPN_OverwriteTheirs;
    public static string UI_AccountConnectJPN_DeleteTheirs;
    public static string No;
    public static string UI_Friend_TypeInInviteCode;
    public static string UI_Friend_WrongInviteCode;
    public static string UI_AccountConnected;
    public static string UI_AccountDisconnectWarning;
    public static string UI_AccountDisconnectComplete;

    // UI_FloorReinforce_
    public static string UI_FloorReinforce_FloorUpgradeLimit;
    public static string UI_FloorReinforce_BuffAbilityAttackAndDefense;
    public static string UI_FloorReinforce_BlacksmithConvertTime;   // KR : 제작실 : 제작 시간 단축
    public static string UI_FloorReinforce_BlacksmithWorkbenchCount; // KR : 제작실 : 동시 제작 수 증가
    public static string UI_FloorReinfirce_FriendsAddLimit;
    public static string UI_FloorReinforce_MaxSubQuestCount;
    public static string UI_FloorReinforce_SubQuestRewardGoldPercentage;
    public static string UI_FloorReinforce_CookRecipe;
    public static string UI_FloorReinforce_CookMakeCount;
    public static string UI_FloorReinforce_AlchemyRecipe;
    public static string UI_FloorReinforce_AlchemyMakeCount;
    public static string UI_FloorReinforce_TrainingGainExp;
    public static string UI_FloorReinforce_TrainingHeroCount;
    public static string UI_ReplyButton;
    public static string UI_CloseButton;
    public static string UI_Midnight_PushNotificationBlock;
    public static string UI_ComebackAttendReward;
    public static string UI_CashProductDiscount_CountFormat;
    public static string UI_CashProductDiscount_NotValid;
    public static string UI_MainQuestLocked;
    public static string UI_QuestNotReceived;
    public static string PleaseRestartToChangeLanguage;

    public static string ShortLanguageName;
    public static string UI_Sorting_HeroName;

    public static string BattleMenuName_Kaiji;   // 카이지
    public static string UI_EventDungeon_RemainTimeFormat;
    public static string UI_GuildReinforce_SubTitle_UserName;
    public static string UI_GuildReinforce_SubTitle_ReinforcePoint;
    public static string UI_GuildReinforce_SubTitle_ReinforceSpeed;
    public static string UI_GuildReinforce_SubTitle_AccelerationCount;

    public static string UI_MainButtonNotice;
    public static string UI_OwnItemButtonLabel;
    public static string UI_GuildCannotTransferWhenReinforcing;
    /// <summary>
    /// UI_RangeFormat, UI_RangeStartFormat and UI_RangeFormatWithNewLine are three independent
    /// slots. A caller that shows a range picks one, and filling one leaves the others null.
    /// </summary>
    public static string UI_RangeFormat;
    public static string UI_RangeStartFormat;
    public static string UI_PleaseSelectPotion;
    public static string UI_EventItemCollectMultipleTimes;
    public static string UI_FreeSummon;
    public static string UI_BonusDescPostfix;
    public static string UI_GuildReinforceCannotBeAccelerated;
    public static string UI_AccountLinkFailed;
    public static string UI_AccountLinkFailed_GuildMasterCannotBeDeleted;
    public static string UI_SocialAccountConnectFailure;
    public static string UI_SystemMessageON;
    public static string UI_SystemMessageOFF;
    public static string UI_CannotSellCakeBeforeBuildRestaurant;
    public static string UI_LogoutWarningMsg;

    public static string UI_BonusCollaboHeroGacha;
    public static string UI_BonusCollaboEquipGacha;
    public static string UI_BonusCollaboPaidHeroGacha;
    public static string UI_BonusCollaboPaidEquipGacha;
    public static string UI_Warning_ExpiredEventDungeon;

    public static string UI_AppReviewMsg;
    public static string UI_AppReview_CancelButton;
    public static string UI_AppReview_OKButton;

    public static string UI_IssueCodeExpiresIn48Hours;
    public static string UI_EventQuest_CheckMissionTarget;
    public static string UI_EventQuest_Title;
    public static string UI_EventQuest_NoConditions;

    public static string UI_EventQuest_Completed;
    public static string UI_EventQuest_CompletedDesc;
    public static string UI_GoldUnitFormat;
    public static string UI_GuerrillaDungeon_StageNotSelected;
    public static string UI_EventQuest_Branch_Description;
    public static string UI_GuerrillaDungeon_ClearCountLimit;
    /// <summary>
    /// With a text such as "{0}/{1}" and arguments 2 and 5, string.Format gives "2/5". If the
    /// arguments are swapped, it still formats without error, because string.Format checks only
    /// that each index exists, not what the values mean.
    /// </summary>
    public static string UI_GuerrillaDungeonCountFormat;

    public static string UI_ExplorationNewMultipleGuerrillaTextFormat;
    public static string UI_DungeonStageClearedNotiMsg;

    public static string UI_GameRoom_Game;
    public static string UI_GameRoom_Guest;
    public static string UI_GameRoom_ClearingHouse;
    public static string UI_GameRoom_PleaseSelectMedalAndLine;
    public static string UI_GameRoom_NoMedal;

    public static string UI_GuildNoticeFormat;

    public static string UI_Facebook_ShareGachaHeroResult;
    public static string UI_Facebook_ShareGachEquipResult;
    public static string UI_Facebook_ShareGrade5ItemCraftResult;
    public static string UI_Facebook_ShareSRItemCraftResult;

    public static string UI_Facebook_ShareButtonLabel;
    public static string UI_Facebook_ShareComplete;
    /// <summary>
    /// Calling a member on an unfilled slot, such as UI_AppTitle.Length, throws
    /// NullReferenceException. String operators like + do not throw on null.
    /// </summary>
    public static string UI_AppTitle;

    public static string UI_EntireChatNoticeFormat;
    public static string UI_WorldMapToggleButtonLabel;

    public static string UI_EventQuest_ScriptNotSelected;
    public static string UI_LuckyShop_InfoLayerTitle;
    public static string UI_LuckyShop_HeroPurchaseMsgFormat;
    public static string UI_LuckyShop_PackagePurchaseMsgFormat;
    public static string UI_LuckyShop_AlreadyBought;

    public static string UI_Warning_SkillEnhanceConsumeHeroHasEquip;

    public static string UI_LuckyShop_Equip;
    public static string UI_LuckyShop_Package;

    public static string UI_LuckyShop_HeroAcquiredTitle;
    public static string UI_LuckyShop_ItemAcquiredTitle;
    public static string UI_LuckyShop_CannotChangeNickname;

    public static string UI_Facebook_ShareGachaHeroMsg;
    public static string UI_Facebook_ShareGachEquipMsg;
    public static string UI_Facebook_ShareGrade5ItemCraftMsg;
    public static string UI_Facebook_ShareSRItemCraftMsg;
    public static string UI_Facebook_ShareImageSuccess;
    public static string UI_FacebookInviteFriend;
    public static string UI_FacebookInviteFriendCountFormat;
    public static string UI_FacebookInviteFriendRewardMeatFormat;
    public static string UI_FacebookInviteFriendRewardGoldFormat;
    public static string UI_FacebookInviteFriendRewardGemFormat;
    public static string UI_FacebookInviteFriendRewardHeroFormat;
    public static string UI_FacebookInviteButtonLabel;
    public static string UI_FacebookInviteMsgFormat;
    public static string UI_FacebookAlreadyInvited;
    public static string UI_FacebookInvitedFriendCountTitleLabelFormat;
    public static string UI_FacebookLogIn;
    public static string UI_FacebookInviteDone;
    public static string UI_Sorting_CriticalDmg;
    public static string UI_TitleHonorScenarioDungeon;
    public static string UI_GameRoom_SlotMachine;
    public static string UI_GameRoom_Roulette;
    public static string UI_GameRoom_Jackpot;
    public static string UI_GameRoom_BettingMedal;
    public static string UI_GameRoom_BettingLine;
    public static string UI_GameRoom_UserMedalCount;
    public static string UI_GameRoom_Reset;
    public static string UI_GameRoom_Start;
    public static string UI_GameRoom_Line;
    public static string UI_GameRoom_RewardNotice_Desc;
    public static string UI_GameRoom_RewardNotice_Jackpot;
    public static string UI_GameRoom_RewardNotice_Medal;
    public static string UI_GameRoom_RewardNotice_Gold;
    public static string UI_GameRoom_RewardNotice_Stamina;
    public static string UI_GameRoom_RewardNotice_FreeSpin;
    public static string UI_GameRoom_CostMedalCount;
    public static string UI_GameRoom_RewardMedalCount;
    public static string UI_GameRoom_RewardMessage;
    public static string UI_GameRoom_RewardMessage_x;

    public static string UI_ContentUnlockRequire_ClearStage;

    public static string UI_D1RetentionRewardNotYet;
    public static string UI_D1RetentionRewarded;
    public static string UI_FacebookRewardedByInvitation;
    public static string UI_FacebookEmptyFriends;
    public static string UI_FacebookTypeShareMsg;
    public static string UI_PackageReceivedInMailBox;
    public static string UI_PackageWillArriveInMailBox;
    public static string UI_CouponReceivedInMailBox;
    public static string UI_InvalidCouponCode;
    public static string UI_AlreadyReceivedCoupon;
    public static string UI_ExpiredCouponCode;

    /// <summary>
    /// The nine personality slots and five grade slots are separate fields rather than an array.
    /// Code that picks one by number has to map it, for example 3 to
    /// UI_GameRoom_GuestCondition_Personality3. Adding a tenth needs both a new field and a new
    /// mapping.
    /// </summary>
    public static string UI_GameRoom_GuestCondition_Personality1;
    public static string UI_GameRoom_GuestCondition_Personality2;
    public static string UI_GameRoom_GuestCondition_Personality3;
    public static string UI_GameRoom_GuestCondition_Personality4;
    public static string UI_GameRoom_GuestCondition_Personality5;
    public static string UI_GameRoom_GuestCondition_Personality6;
    public static string UI_GameRoom_GuestCondition_Personality7;
    public static string UI_GameRoom_GuestCondition_Personality8;
    public static string UI_GameRoom_GuestCondition_Personality9;
    public static string UI_GameRoom_GuestCondition_Grade1;
    public static string UI_GameRoom_GuestCondition_Grade2;
    public static string UI_GameRoom_GuestCondition_Grade3;
    public static string UI_GameRoom_GuestCondition_Grade4;
    public static string UI_GameRoom_GuestCondition_Grade5;
    public static string UI_GameRoom_GuestCondition_Tanker;
    public static string UI_GameRoom_GuestCondition_Dealer;
    public static string UI_GameRoom_GuestCondition_Archer;
    public static string UI_GameRoom_GuestCondition_Magician;
    public static string UI_GameRoom_GuestCondition_Supporter;
    public static string UI_GameRoom_GuestCondition_Male;
    public static string UI_GameRoom_GuestCondition_Female;
    public static string UI_GameRoom_GuestSlot_Title;
    public static string UI_GameRoom_GuestSlot_AddHero;
    public static string UI_GameRoom_GuestSlot_OngoingMsg;
    public static string UI_GameRoom_GuestSlot_CompleteMsg;
    public static string UI_GameRoom_GuestSlot_ProgressComplete;
    public static string UI_GameRoom_GuestRewardNotice_Title;
    public static string UI_GameRoom_GuestRewardNotice_SubTitle;
    public static string UI_GameRoom_GuestRewardNotice_BaseReward;
    public static string UI_GameRoom_GuestRewardNotice_BonusReward;
    public static string UI_GameRoom_GuestSlot_Cancel;
    public static string UI_GameRoom_GuestSlot_DailyPlayCountOver;
    /// <summary>
    /// If loaded text holds the two characters backslash and n rather than a line feed,
    /// string.Format leaves them as they are. Only a C# literal, or an explicit Replace, turns them
    /// into a line break.
    /// </summary>
    public static string UI_RangeFormatWithNewLine;
    public static string UI_UseMedalMessageTemplate;
    public static string UI_GameRoom_ShopConfirmFormatMsg;
    public static string UIWinHeroDetail_Relics;
    public static string UI_GameRoom_ShopDailyPurchaseCountOver;
    public static string UI_NoAvailableRelics;
    public static string UI_ArenaSeasonEnded;
    public static string UI_QuestNotEnoughValue;
    public static string UI_Filtering_AtkRelic;
    public static string UI_Filtering_DefRelic;
    public static string UI_Filtering_HpRelic;
    public static string UI_Sorting_AtkMultiply;
    public static string UI_Sorting_ACMultiply;
    public static string UI_Sorting_HPMultiply;
    public static string UI_Sorting_CriticalAddition;
    public static string UI_PackageProductAvailablePurchaseCountMsgFormat;
    public static string UI_PackageCanBePurchasedEveryWeek;
    public static string UI_ScenarioDungeonEmptyReward;
    public static string UI_Filtering_RelicFragment;
    public static string UI_WinCouponCodeEnter_Title;
    public static string UI_WinCouponCodeEnter_Desc;
    public static string UI_WinCouponCodeEnter_InputGuide;
    public static string UI_WinCouponCodeEnter_InvalidCode;
    public static string UI_WinCouponCodeEnter_IOSBlocked;

    public static string UI_WeeklyPackageCannotBePurchased;
    public static string UI_D5RetentionWindowTitle;
    public static string UI_D5RetentionWindowDescriptionFormat;
    public static string UI_LuckyShop_ArenaTicketPurchasedFormat;
    public static string UI_LuckyShop_HonorArenaTicketPurchasedFormat;
    public static string UI_LuckyShopClosed;
    public static string UI_LuckyShop_RemainTimeFormat;
    public static string UI_Acquireable;
    public static string UI_AlreadyReceivedCouponByOtherPlayer;
    public static string UI_SelectGuildRegion;
    public static string UI_PleaseSelectGuildRegion;
    public static string UI_GoldUnitFormat_1K;

    public static string UI_RetryTraining;
    public static string UI_ExitTraining;

    public static string UI_AutoRetryScenarioButton;
    public static string UI_AutoRetryScenarioMsg;
    public static string UI_AutoRetryScenarioCantUseItemMsg;
    public static string UI_StartAutoRetryScenarioDungeon;
    public static string UI_AutoRetryScenarioCountMsg;
    public static string UI_CannotTryAutoRetryMsg;

    public static string UI_CannotTrainMaxLevelHero;
    public static string UI_TrainingRoom_CancelTrainingWarningMsg;
    public static string UI_QuestionForResetAccount;
    public static string UI_DataTransferConfirmMsg;
    public static string UI_DataTransferConfirmMsg_Overwrite;
    public static string UI_DataTransferConfirmMsg_SNS;
    public static string UI_DataTransferAlreadyDeletedAccount;
    public static string UI_ReleaseEquipmentMsg;
    public static string UI_OverwriteEquipmentWarningMsg;
    public static string UI_HeroFiltering_Grade;
    public static string UI_HeroFiltering_Class;
    public static string UI_ItemSale_WarningMessage;
    public static string UI_CannotSellPotionBeforeBuildAlchemyRoom;
    public static string UI_CannotSellEvolutionStoneBeforeOpenWeeklyDungeon;
    public static string UI_PolicyTerm;
    public static string UI_PolicyButton;
    public static string UI_NoItemToSale;

    public static string UI_CashShopTitle_NOX;
    public static string UI_JewelShopTitle_NOX;
    public static string UI_CashShop_NOX_PackageTab;
    public static string UI_CashShop_NOX_TranscendTab;
    public static string UI_CashShop_NOX_CatalystTab;

    /// <summary>
    /// Names sharing the BattleMenuName_ prefix are spread through the class. C# attaches no
    /// meaning to a name prefix, so finding every member of such a set means searching the
    /// identifiers.
    /// </summary>
    public static string BattleMenuName_GuildRaid;

    // UI_GuildRaid_BossTab*
    public static string UI_GuildRaid_BossTab;
    // UI_GuildRaid_ExploreTab*
    public static string UI_GuildRaid_ExploreTab;
    public static string UI_GuildRaid_ExploreTab_Title;
    public static string UI_GuildRaid_ExploreTab_SubTitle;
    public static string UI_GuildRaid_ExploreTab_AccelButton;
    public static string UI_GuildRaid_ExploreTab_SupportButton;
    public static string UI_GuildRaid_ExploreTab_InfoButton;
    public static string UI_GuildRaid_ExploreTab_StartButton;
    public static string UI_GuildRaid_ExploreTab_NoGuildMember;

    public static string UI_GuildGemText;

    public static string UI_DonateButton;
    public static string UI_WinPopUpGuildDonateTitle;
    public static string UI_WinPopUpGuildDonateMsg;
    public static string UI_GuildTokenText;
    public static string UI_DonateGem;
    public static string UI_DonateGold;
    public static string UI_WinPopUpDonateResultMsg;

    public static string UI_AcquirableSoulStone;
    public static string UI_AcquirableReward;
    public static string UI_GuildExporationStartConfirmMsgFormat;
    public static string UI_GuildExplore_SelectHeroFormat;
    public static string UI_GuildExplore_AreaInfoFormat;
    public static string GuildExploring;

    public static string UI_GuildRaidExplore_RemainTime_DayFormat;
    public static string UI_GuildRaidExplore_RemainTime_HourFormat;

    public static string UI_InfiniteDungeon_NoStartUpHero;

    public static string UI_GuildRaidSeasonEnded;
    public static string UI_GuildRaidImplementing;

    public static string UI_GuildRaid_BossSummon;

    // UI_GuildRaid_AccelerateExploration*
    public static string UI_GuildRaid_AccelerateExplorationTitle;

    public static string UI_GuildRaid_AccelerateExploration_SoulStone;
    public static string UI_GuildRaid_AccelerateExploration_Gem;
    public static string UI_GuildRaid_AccelerateExploration_Message;

    public static string UI_GuildRaid_AccelerateExploration_AcquiredSoulStoneMsgFormat;
    public static string UI_GuildExplore_CurrentAreaInfoFormat;
    public static string UI_Donate;
    public static string UI_GuildRaidExplorationAlreadyCompleted;
    public static string UI_GuildRaidExplore_BossSummonedMsgFormat;
    public static string UI_GuildRaidExplore_BossSummonedTitle;

    // UI_GuildRaid_BossTab*
    public static string UI_GuildRaid_BossTab_Title;
    public static string UI_GuildRaid_BossTab_BossInfo;
    public static string UI_GuildRaid_BossTab_SubTitle;
    public static string UI_GuildRaid_BossTab_EnterCount;
    public static string UI_GuildRaid_BossTab_NoGuildMember;
    public static string UI_GuildRaid_BossTab_NoBoss;
    public static string UI_GuildRaidDungeonPartySelection_Title;
    public static string UI_GuildRaid_AlreadyBossEliminated;
    public static string UI_GuildRaidDungeonResult_Damage;
    public static string UI_GuildRaidDungeonResult_Score;
    public static string UI_GuildRaidDungeonResult_BattleResultTitle;
    public static string UI_GuildRaidDungeonResult_BattleResultSubTitle;

    public static string UI_GuildRaid_NoSummonedBoss;
    public static string UI_GuildRaidDungeon_RefreshEnterCount;
    public static string UI_GuildRaidDungeon_RefreshedEnterCount;
    public static string UI_GuildRaidDungeon_EnterCountIsMax;

    // UI_GuildRaid_*
    public static string UI_GuildRaidExploreTab_AlreadyBossSummoned;
    public static string UI_GuildRaidExploreTab_RetryExploreMsg;

    public static string UI_UseGuildGemMessageTemplate;
    public static string UI_GuildRaid_RankRewardTextFormat;
    public static string UI_GuildRaid_PercentageRewardTextFormat;
    public static string UI_GuildRaid_BossRewardPopupMsg;

    public static string UI_GuildRaid_ExplorationPopupMyInfoFormat;
    public static string UI_GuildRaid_BossRewardPopupMyInfoFormat;
    public static string UI_GuildRaid_BossRewardPopupGuildReward;
    public static string UI_GuildRaid_BossRewardPopupBattleReward;
    public static string UI_SelectGuildExplorationArea;
    public static string UI_SummonGuildRaidBoss;
    public static string UI_GuildRaid_ExplorationRewardPopupMsg;
    public static string UI_GuildRaid_ExplorationReward;
    public static string UI_GuildRaid_GuildRankingPopupSubTitle;
    public static string UI_GuildRaid_GuildRankingPopupInfoFormat;
    public static string UI_GuildRaid_GuildRankingPopupNoInfo;
    public static string UI_GuildRaid_ExplorationRewardPopupNoInfo;
    public static string UI_GuildRaid_BossRewardPopupNoInfo;
    public static string UI_GuildRaid_RewardGuildPointPopupMsg;
    public static string UI_GuildRaid_RewardGuildPointRankFormat;
    public static string UI_GuildRaid_TimeLimitPopupMsgFormat;
    public static string UI_GuildShop_NormalShopTab;
    public static string UI_GuildShop_MasterShopTab;
    public static string UI_GuildShop_NormalShopItemRemainCountFormat;
    public static string UI_NotEnoughGuildToken;
    public static string UI_UseGuildTokenMessageTemplate;

    public static string UI_GuildShop_NormalShopProductPurchaseCountExceed;
    public static string UI_AcquirableRelic;
    public static string UI_AcquireableRelicFragment;
    public static string UI_GuildRaid_AccelerateZeroGem;

    public static string UI_GuildRaid_DonateZeroMoney;
    public static string UI_RefillArenaTicketFromJewelShop;
    public static string UI_RefillHonorArenaTicketFromJewelShop;
    public static string UI_JewelShop_ArenaTicketShop;
    public static string UI_JewelShop_ArenaTicketPurchasedFormat;
    public static string UI_ArenaTicketIsFull;
    public static string UI_HonorArenaTicketIsFull;

    public static string ContactUs;
    public static string OnlineCustomerService;
    public static string UI_Blacksmith_SelectCatalystAlert;

    public static string UI_Blacksmith_SelectCatalystQualityLabel;
    public static string UI_Blacksmith_SelectCatalystRefreshLabel;

    public static string UI_HeroDetailControl_TrainingRoomNotOpen;

    /// <summary>
    /// Adding a slot here or anywhere in the class needs no other change to compile. Because the
    /// field is public, the compiler gives no never-assigned warning, so a slot that nothing fills
    /// only shows up at run time as null.
    /// </summary>
    public static string UI_CashShop_RecommendShop;
}
