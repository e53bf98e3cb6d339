/*
 * Holds the fixed values the shared game code keys on: mail type and mail parameter strings,
 * server header names, spec sheet names, level names, and numeric limits for shops, friends,
 * heroes and items. Every member declared here except LuckyShopOpenDays is a const, and C# copies
 * a const into each assembly that reads it at compile time, so a changed value takes effect only
 * in code rebuilt against it. The string values, not the member names, are what get compared, sent
 * or stored, and several values differ from the names that hold them.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;
using System;


namespace Inn.Base.Common.Constant
{
    /// <summary>
    /// Nothing here holds instance state; callers read members through the type name, as
    /// FriendSystemDataExtension does with SharedConstants.MaxFriendShipDeleteRemainingCount.
    /// </summary>
    public class SharedConstants : SharedConstant
    {
        //튜토리얼 관련
        public const int TutorialQuestExploration = 15;
        public const int TutorialQuestShop = 3;
        public const int TutorialQuestHonorShop = 4;

        // Mail 관련
        public const int DefaultMailExpireTimeMinutes = 4320; // 60(분) x 24(시간) x 3(일)=4320(분)
        /// <summary>
        /// NotAvailable and BuildTargetNone both hold the text None, so a string compare cannot
        /// tell which of the two a value came from.
        /// </summary>
        public const string NotAvailable = "None";

        #region MailType
        /// <summary>
        /// Each mail type value is a string that here repeats its member name, so the value is what
        /// any comparison or stored mail type sees, and changing it changes what those comparisons
        /// match.
        /// </summary>
        public const string MailType_StageFirstClearGem = "MailType_StageFirstClearGem";
        public const string MailType_ChapterClearGem = "MailType_ChapterClearGem";
        public const string MailType_LevelUpRewardGem = "MailType_LevelUpRewardGem";
        public const string MailType_LevelUpRewardGold = "MailType_LevelUpRewardGold";
        /// <summary>
        /// The three hero max level values drop the trailing Reward of their member names:
        /// HeroFirstMaxLevelReward holds MailType_HeroFirstMaxLevel, so a search by value must use
        /// the shorter text.
        /// </summary>
        public const string MailType_HeroFirstMaxLevelReward = "MailType_HeroFirstMaxLevel";
        public const string MailType_HeroRepeatedMaxLevelReward = "MailType_HeroRepeatedMaxLevel";
        public const string MailType_HeroMaxReinforceLevelReward = "MailType_HeroMaxReinforceLevel";

        /// <summary>
        /// The start hour parameter is keyed as time rather than by a name matching its member.
        /// </summary>
        public const string MailType_IssueMoneyParam_MoneyType = "moneytype";
        /// <summary>
        /// This key has the same value, count, as MailParameter_Count below, so a parameter map
        /// that holds both sees them as a single entry.
        /// </summary>
        public const string MailType_IssueMoneyParam_Count = "count";
        public const string MailType_IssueMoneyParam_StartHour = "time";

        public const string MailType_IssueHero_HeroUniqueName = "herouniquename";

        /// <summary>
        /// These keys are all lowercase, so a case-sensitive lookup using a mixed-case spelling
        /// such as ItemSubCategory would not find them.
        /// </summary>
        public const string MailParameter_Count = "count";
        public const string MailParameter_ItemSubCategory = "itemsubcategory";
        public const string MailParameter_BaseItemIndex = "baseitemindex";
        public const string MailParameter_CashShopProductIndex = "cashshopproductindex";

        /// <summary>
        /// Event reward mail types come as one value per reward kind, here Gold, Gem, Mileage,
        /// Stamina, Hero and Equip, so a type is chosen by taking the event prefix and then the
        /// kind.
        /// </summary>
        public const string MailType_HeroMaxLevelEventRewardGold = "MailType_HeroMaxLevelEventRewardGold";
        public const string MailType_HeroMaxLevelEventRewardGem = "MailType_HeroMaxLevelEventRewardGem";
        public const string MailType_HeroMaxLevelEventRewardMileage = "MailType_HeroMaxLevelEventRewardMileage";
        public const string MailType_HeroMaxLevelEventRewardStamina = "MailType_HeroMaxLevelEventRewardStamina";
        public const string MailType_HeroMaxLevelEventRewardHero = "MailType_HeroMaxLevelEventRewardHero";
        public const string MailType_HeroMaxLevelEventRewardEquip = "MailType_HeroMaxLevelEventRewardEquip";

        /// <summary>
        /// The growth package group has only Gem and Equip kinds, fewer than the other event
        /// groups.
        /// </summary>
        public const string MailType_GrowthPackageRewardGem = "MailType_GrowthPackageRewardGem";
        public const string MailType_GrowthPackageRewardEquip = "MailType_GrowthPackageRewardEquip";

        public const string MailType_CollectEventRewardGold = "MailType_CollectEventRewardGold";
        public const string MailType_CollectEventRewardGem = "MailType_CollectEventRewardGem";
        public const string MailType_CollectEventRewardMileage = "MailType_CollectEventRewardMileage";
        public const string MailType_CollectEventRewardStamina = "MailType_CollectEventRewardStamina";
        public const string MailType_CollectEventRewardHero = "MailType_CollectEventRewardHero";
        public const string MailType_CollectEventRewardEquip = "MailType_CollectEventRewardEquip";
        /// <summary>
        /// Misc appears only in the collect event group; the first install, invite and coupon
        /// groups have no type for a reward outside their six kinds.
        /// </summary>
        public const string MailType_CollectEventRewardMisc = "MailType_CollectEventRewardMisc";

        public const string MailType_SuperGrandSlamRune = "MailType_SuperGrandSlamRune";
        public const string MailType_D1RetentionReward = "MailType_D1RetentionReward";

        public const string MailType_FirstInstallEventRewardGold = "MailType_FirstInstallEventRewardGold";
        public const string MailType_FirstInstallEventRewardGem = "MailType_FirstInstallEventRewardGem";
        public const string MailType_FirstInstallEventRewardMileage = "MailType_FirstInstallEventRewardMileage";
        public const string MailType_FirstInstallEventRewardStamina = "MailType_FirstInstallEventRewardStamina";
        public const string MailType_FirstInstallEventRewardHero = "MailType_FirstInstallEventRewardHero";
        public const string MailType_FirstInstallEventRewardEquip = "MailType_FirstInstallEventRewardEquip";

        public const string MailType_InviteEventRewardGold = "MailType_InviteEventRewardGold";
        public const string MailType_InviteEventRewardGem = "MailType_InviteEventRewardGem";
        public const string MailType_InviteEventRewardMileage = "MailType_InviteEventRewardMileage";
        public const string MailType_InviteEventRewardStamina = "MailType_InviteEventRewardStamina";
        public const string MailType_InviteEventRewardHero = "MailType_InviteEventRewardHero";
        public const string MailType_InviteEventRewardEquip = "MailType_InviteEventRewardEquip";

        /// <summary>
        /// Clear ticket packages have a stamina mail type and no other kind.
        /// </summary>
        public const string MailType_ClearTicketPackageRewardStamina = "MailType_ClearTicketPackageRewardStamina";

        //출석 메일 통합 : 20160412 현재 사용중
        public const string MailType_AttendRewardGold = "MailType_AttendRewardGold";
        /// <summary>
        /// Attend groups use HonorPoint and Item where the event groups use Mileage and Equip, so
        /// code mapping a reward kind to a mail type has to follow each group's own set.
        /// </summary>
        public const string MailType_AttendRewardGem = "MailType_AttendRewardGem";
        public const string MailType_AttendRewardHonorPoint = "MailType_AttendRewardHonorPoint";
        public const string MailType_AttendRewardStamina = "MailType_AttendRewardStamina";
        public const string MailType_AttendRewardHero = "MailType_AttendRewardHero";
        public const string MailType_AttendRewardItem = "MailType_AttendRewardItem";

        //출석 메일 통합 : 20160412 현재 사용중
        public const string MailType_EventAttendRewardGold = "MailType_EventAttendRewardGold";
        /// <summary>
        /// The event attend group mirrors the plain attend group kind for kind and differs only by
        /// the Event prefix; the comeback group below does the same with Comeback.
        /// </summary>
        public const string MailType_EventAttendRewardGem = "MailType_EventAttendRewardGem";
        public const string MailType_EventAttendRewardHonorPoint = "MailType_EventAttendRewardHonorPoint";
        public const string MailType_EventAttendRewardStamina = "MailType_EventAttendRewardStamina";
        public const string MailType_EventAttendRewardHero = "MailType_EventAttendRewardHero";
        public const string MailType_EventAttendRewardItem = "MailType_EventAttendRewardItem";

        //출석 메일 통합 : 20160412 현재 사용중
        public const string MailType_ComebackAttendRewardGold = "MailType_ComebackAttendRewardGold";
        public const string MailType_ComebackAttendRewardGem = "MailType_ComebackAttendRewardGem";
        public const string MailType_ComebackAttendRewardHonorPoint = "MailType_ComebackAttendRewardHonorPoint";
        public const string MailType_ComebackAttendRewardStamina = "MailType_ComebackAttendRewardStamina";
        public const string MailType_ComebackAttendRewardHero = "MailType_ComebackAttendRewardHero";
        public const string MailType_ComebackAttendRewardItem = "MailType_ComebackAttendRewardItem";

        //쿠폰 보상 메일
        public const string MailType_CouponRewardGold = "MailType_CouponRewardGold";
        /// <summary>
        /// The coupon group uses the same six kinds as the first install and invite groups: Gold,
        /// Gem, Mileage, Stamina, Hero and Equip.
        /// </summary>
        public const string MailType_CouponRewardGem = "MailType_CouponRewardGem";
        public const string MailType_CouponRewardMileage = "MailType_CouponRewardMileage";
        public const string MailType_CouponRewardStamina = "MailType_CouponRewardStamina";
        public const string MailType_CouponRewardHero = "MailType_CouponRewardHero";
        public const string MailType_CouponRewardEquip = "MailType_CouponRewardEquip";

        #endregion

        #region MailSender
        public const string MailSender_System = "";
        #endregion

        #region HashHeaderKey
        /// <summary>
        /// Header names are lowercase; server_time is the only one with an underscore, so a name
        /// built by the pattern of the others would not match it.
        /// </summary>
        public const string ServerHeaderName_PacketIndex = "packetindex";

        public const string ServerHeaderName_SessionIndex = "sessionindex";

        public const string ServerHeaderName_Time = "server_time";
        public const string ServerHeaderName_AccessToken = "accesstoken";

        public const string ServerHeaderName_AccountID = "accountid";
        #endregion

        #region SpecName

        /// <summary>
        /// Spec sheet names follow the pattern family_sheet, where the part before the underscore
        /// names the spec family and the part after names one sheet in it, as the HeroSpec entries
        /// that follow share the HeroSpec prefix.
        /// </summary>
        public const string SpecName_DummyPeddlerSpec = "DummyPeddlerSpec_Data";
        public const string SpecName_HeroSpec = "HeroSpec_Data";
        /// <summary>
        /// Personality is a sheet of the HeroSpec family rather than a family of its own, as is
        /// SkillLevelUp further down.
        /// </summary>
        public const string SpecName_HeroPersonalitySpec = "HeroSpec_Personality";

        public const string SpecName_HeroReinforceSpec = "HeroReinforceSpec_Data";
        public const string SpecName_HeroEvolutionSpec = "HeroEvolutionSpec_Data";

        public const string SpecName_SkillSpec = "SkillSpec_Data";
        /// <summary>
        /// The carpet effect and passive skill specs are sheets of the SkillSpec family beside
        /// SkillSpec_Data.
        /// </summary>
        public const string SpecName_CarpetEffectSpec = "SkillSpec_CarpetEffect";
        public const string SpecName_PassiveSkillSpec = "SkillSpec_PassiveSkill";

        public const string SpecName_ItemGenSpec_BaseItem = "ItemGenSpec_BaseItem";
        public const string SpecName_ItemGenSpec_RarityConfig = "ItemGenSpec_RarityConfig";
        public const string SpecName_ItemGenSpec_Option = "ItemGenSpec_Option";
        /// <summary>
        /// The reinforce, modify, evolution, inner grade, main value factor and craft sheets all
        /// take the form ItemGenSpec_Item...Data, unlike BaseItem, RarityConfig and Option above.
        /// </summary>
        public const string SpecName_ItemGenSpec_Reinforce = "ItemGenSpec_ItemReinforceData";
        public const string SpecName_ItemGenSpec_Modify = "ItemGenSpec_ItemModifyData";
        public const string SpecName_ItemGenSpec_Evolution = "ItemGenSpec_ItemEvolutionData";
        public const string SpecName_ItemGenSpec_InnerGrade = "ItemGenSpec_ItemInnerGradeData";
        public const string SpecName_ItemGenSpec_MainValueFactor = "ItemGenSpec_ItemMainValueFactorData";
        public const string SpecName_ItemGenSpec_Craft = "ItemGenSpec_ItemCraftData";

        public const string SpecName_PlayerExpSpec = "PlayerExpSpec_Data";

        public const string SpecName_BuffSpec = "BuffSpec_Data";

        public const string SpecName_LevelExpSpec = "LevelExpSpec_Data";
        public const string SpecName_LevelActorSpec = "LevelActorSpec_Data";
        public const string SpecName_LevelActorFeatureSpec = "LevelActorFeatureSpec_Data";
        public const string SpecName_LevelAnimSpec = "LevelAnimSpec_Data";
        public const string SpecName_WaveSpec = "WaveSpec_Data";

        public const string SpecName_StageSpec_Scenario = "StageSpec_Scenario";
        public const string SpecName_StageSpec_Weekly = "StageSpec_Weekly";
        public const string SpecName_StageSpec_Guerrilla = "StageSpec_Guerrilla";
        /// <summary>
        /// The infinite stage spec reads the StageSpec_Mimic sheet, so this member name and its
        /// sheet name differ.
        /// </summary>
        public const string SpecName_StageSpec_Infinite = "StageSpec_Mimic";
        public const string SpecName_StageSpec_Event = "StageSpec_Event";

        /// <summary>
        /// The asset spec sheet suffixes atlas, material and texture are lowercase.
        /// </summary>
        public const string SpecName_AtlasAssetSpec_Data = "AssetSpec_atlas";
        public const string SpecName_MaterialAssetSpec_Data = "AssetSpec_material";
        public const string SpecName_TextureSpec_Data = "AssetSpec_texture";

        public const string SpecName_ConstStringDataSpec_Data = "ConstString_Data";

        public const string SpecName_SoundSpec_BGM = "SoundSpec_BGM";
        public const string SpecName_SoundSpec_LevelPickingSound = "SoundSpec_LevelPickingSound";

        public const string SpecName_DropSetSpec_Data = "DropSetSpec_Data";

        public const string SpecName_TutorialSpec = "TutorialSpec_data";

        /// <summary>
        /// The tutorial script sheets all sit in the TutorialSpec family, with a tuto_ prefix and
        /// lowercase sheet names.
        /// </summary>
        public const string SpecName_TutoScriptOnTargetFloor = "TutorialSpec_tuto_targetfloor";

        public const string SpecName_TutoScriptOnUI = "TutorialSpec_tuto_ui";

        public const string SpecName_TutoScriptOnSimpleSpeechUI = "TutorialSpec_tuto_simplespeechui";

        public const string SpecName_TutoScriptOnScreenScroll = "TutorialSpec_tuto_screenscroll";

        public const string SpecName_TutoScriptOnScreenIndicator = "TutorialSpec_tuto_screenindicator";

        public const string SpecName_IntroBattleSpec = "IntroBattleSpec_Data";

        public const string SpecName_QuestSpec = "QuestSpec_Quest";

        public const string SpecName_Speech = "SpeechSpec_Data";

        /// <summary>
        /// Cash shop sheets use the prefix CashshopSpec, with a lowercase s in shop, while the
        /// member names spell CashShop.
        /// </summary>
        public const string SpecName_CashShopSpec = "CashshopSpec_CashShop";
        public const string SpecName_CashShopGachaHeroSpec = "CashshopSpec_GachaHero";
        public const string SpecName_CashShopGachaEquipSpec = "CashshopSpec_GachaEquip";
        public const string SpecName_CashShopPackageSpec = "CashshopSpec_Package";

        public const string SpecName_LuckyShopSpec = "LuckyShopSpec_Data";
        public const string SpecName_LuckyShopPackageSpec = "LuckyShopSpec_Package";
        public const string SpecName_LuckyShopGoldGachaSpec = "LuckyShopSpec_GoldGacha";
        public const string SpecName_LuckyShopEquipGachaSpec = "LuckyShopSpec_EquipGacha";

        public const string SpecName_ExplorationSpec = "ExplorationSpec_Data";
        /// <summary>
        /// The find-dungeon-event spec reads the DungeonList sheet of the ExplorationSpec family.
        /// </summary>
        public const string SpecName_ExplorationFindDungeonEventSpec = "ExplorationSpec_DungeonList";

        public const string SpecName_MercenaryBrokerSpec = "MercenaryBrokerSpec_Data";

        public const string SpecName_LevelEnhancementSpec = "LevelEnhancementSpec_Data";

        /// <summary>
        /// MailTemplate and ChatMessageTemplate carry no sheet suffix, unlike the family_sheet
        /// names around them.
        /// </summary>
        public const string SpecName_MailTemplate = "MailTemplate";
        public const string SpecName_ChatMessageTemplate = "ChatMessageTemplate";
        public const string SpecName_MenuSpec_Item = "MenuSpec_Item";
        public const string SpecName_MenuSpec_Category = "MenuSpec_Category";

        public const string SpecName_SwearWordSpec = "SwearWordSpec_Data";
        public const string SpecName_SwearWordNameBlacklistSpec = "SwearWordSpec_Blacklist";

        public const string SpecName_InnManagementSpec = "InnManagementSpec_Data";

        public const string SpecName_AttendSpec = "AttendSpec_Data";
        public const string SpecName_AttendEventSpec = "AttendSpec_Event";
        public const string SpecName_AttendComebackSpec = "AttendSpec_Comeback";

        public const string SpecName_FormationSpec = "FormationSpec_Data";

        public const string SpecName_RestaurantSpec = "RestaurantSpec_Data";
        public const string SpecName_RestaurantReinforceSpec = "RestaurantSpec_Reinforce";
        public const string SpecName_AlchemySpec = "AlchemySpec_Data";
        public const string SpecName_AlchemyItemListSpec = "AlchemySpec_ItemList";
        public const string SpecName_AlchemyReinforceSpec = "AlchemySpec_Reinforce";

        public const string SpecName_PubRequestSpec = "PubRequestSpec_Data";
        public const string SpecName_PubRequestEnchantSpec = "PubRequestSpec_Enchant";
        /// <summary>
        /// In the PubRequest family the base spec reads TypeCollecting and the special acting spec
        /// reads TypeQuestItem, while the acting, playing and branch specs match their member
        /// names.
        /// </summary>
        public const string SpecName_PubRequestBaseSpec = "PubRequestSpec_TypeCollecting";
        public const string SpecName_PubRequestActingSpec = "PubRequestSpec_TypeActing";
        public const string SpecName_PubRequestPlayingSpec = "PubRequestSpec_TypePlaying";
        public const string SpecName_PubRequestSpecialActingSpec = "PubRequestSpec_TypeQuestItem";
        public const string SpecName_PubRequestBranchSpec = "PubRequestSpec_TypeBranch";

        /// <summary>
        /// Arena, honor arena and infinite ranking rewards each have a ranking sheet and a point
        /// sheet with the same two suffixes, RankingRewardData and PointRewardData.
        /// </summary>
        public const string SpecName_ArenaRankRewardSpec_RankingRewardData = "ArenaRankRewardSpec_RankingRewardData";
        public const string SpecName_ArenaRankRewardSpec_PointRewardData = "ArenaRankRewardSpec_PointRewardData";

        public const string SpecName_HonorArenaRankRewardSpec_RankingRewardData = "HonorArenaRankRewardSpec_RankingRewardData";
        public const string SpecName_HonorArenaRankRewardSpec_PointRewardData = "HonorArenaRankRewardSpec_PointRewardData";
        public const string SpecName_ArenaDummySpec_Data = "ArenaDummySpec_Data";

        public const string SpecName_InfiniteRankRewardSpec_RankingRewardData = "InfiniteRankRewardSpec_RankingRewardData";
        public const string SpecName_InfiniteRankRewardSpec_PointRewardData = "InfiniteRankRewardSpec_PointRewardData";

        public const string SpecName_BedroomSpec = "BedroomSpec_Data";
        public const string SpecName_BedroomConstantsSpec = "BedroomSpec_Cosntants";
        public const string SpecName_InnOwnerRoomSpec = "InnOwnerRoomSpec_Data";

        public const string SpecName_TrainingRoomSpec = "TrainingRoomSpec_Data";
        public const string SpecName_TrainingRoomConstantsSpec = "TrainingRoomSpec_Cosntants";

        public const string SpecName_BlacksmithSpec = "BlacksmithSpec_Data";

        public const string SpecName_LobbySpec = "LobbySpec_Data";

        /// <summary>
        /// AdventTimeSpec is a family of its own, while the advent dungeon stage, dungeon quest,
        /// base quest type, rare quest type and reward specs are sheets of AdventSpec.
        /// </summary>
        public const string SpecName_AdventTimeSpec = "AdventTimeSpec_Data";
        public const string SpecName_AdventSpec = "AdventSpec_Data";
        public const string SpecName_AdventDungeonStageSpec = "AdventSpec_DungeonStage";
        public const string SpecName_AdventDungeonQuestSpec = "AdventSpec_DungeonQuest";
        public const string SpecName_AdventBaseQuestSpec = "AdventSpec_QuestTypeBase";
        public const string SpecName_AdventRareQuestSpec = "AdventSpec_QuestTypeRare";
        public const string SpecName_AdventRewardSpec = "AdventSpec_Reward";

        /// <summary>
        /// Main and event quest specs are sheets of the PubRequestSpec family rather than families
        /// of their own.
        /// </summary>
        public const string SpecName_MainQuestSpec = "PubRequestSpec_Main";
        public const string SpecName_EventQuestSpec = "PubRequestSpec_Event";
        public const string SpecName_IntroSceneSpec = "IntroSceneSpec_Data";
        public const string SpecName_SkillLevelUpSpec = "HeroSpec_SkillLevelUp";

        /// <summary>
        /// Honor shop sheets use the prefix HonorshopSpec with a lowercase s, while the member
        /// names spell HonorShop.
        /// </summary>
        public const string SpecName_HonorShopSpec = "HonorshopSpec_Data";
        public const string SpecName_HonorShopHonorGachaSpec = "HonorshopSpec_HonorGacha";
        public const string SpecName_InfiniteShopSpec = "InfiniteShopSpec_Data";
        public const string SpecName_InfiniteShopGachaTypeSpec = "InfiniteShopSpec_GachaType";

        public const string SpecName_NoticeSpec = "NoticeSpec_Data";
        public const string SpecName_NoticeRewardSpec = "NoticeSpec_RewardData";

        /// <summary>
        /// CollectEvent_Data lacks the Spec word that most other family prefixes carry.
        /// </summary>
        public const string SpecName_CollectEventSpec = "CollectEvent_Data";
        public const string SpecName_EventRewardSpec = "EventRewardSpec_Data";
        public const string SpecName_EventRewardGachaHeroSpec = "EventRewardSpec_GachaHero";
        public const string SpecName_EventRewardGachaEquipSpec = "EventRewardSpec_GachaEquip";
        /// <summary>
        /// Guild specs span three families: GuildSpec for data and attend rewards, GuildShopSpec
        /// for the shop and its gacha, and GuildReinforceSpec for reinforce data and acceleration.
        /// </summary>
        public const string SpecName_GuildSpec = "GuildSpec_Data";
        public const string SpecName_GuildAttendSpec = "GuildSpec_AttendReward";
        public const string SpecName_GuildShopSpec = "GuildShopSpec_Data";
        public const string SpecName_GuildShopGachaSpec = "GuildShopSpec_GuildShopGacha";
        public const string SpecName_GuildReinforceSpec = "GuildReinforceSpec_Data";
        public const string SpecName_GuildReinforceAccelerateSpec = "GuildReinforceSpec_Acceleration";

        /// <summary>
        /// Game room specs are stored under Arcade names: the slot machine, guest and guest
        /// condition sheets in ArcadeSpec, and the clearing house data with its four gacha sheets
        /// in ArcadeShopSpec.
        /// </summary>
        public const string SpecName_GameRoomSlotMachineSpec = "ArcadeSpec_Slot";
        public const string SpecName_GameRoomGuestSpec = "ArcadeSpec_Guest";
        public const string SpecName_GameRoomGuestConditionSpec = "ArcadeSpec_GuestCondition";
        public const string SpecName_GameRoomClearingHouseDataSpec = "ArcadeShopSpec_Data";
        public const string SpecName_GameRoomClearingHouseRewardGachaSpec = "ArcadeShopSpec_RewardGacha";
        public const string SpecName_GameRoomClearingHouseHeroGachaSpec = "ArcadeShopSpec_HeroGacha";
        public const string SpecName_GameRoomClearingHouseEquipGachaSpec = "ArcadeShopSpec_EquipGacha";
        public const string SpecName_GameRoomClearingHouseMaterialGachaSpec = "ArcadeShopSpec_MaterialGacha";

        public const string SpecName_FacebookInviteRewardSpec = "FacebookInviteRewardSpec_Data";

        public const string SpecName_BuildLocalizingSpec_Hero = "BuildLocalizingSpec_Hero";

        public const string SpecName_D5RetentionSpec = "D5RetentionSpec_Data";

        public const string SpecName_LegendaryTavernConstantsSpec = "LegendaryTavernConstants_Data";

        public const string SpecName_ServerStringSpec_Data = "ServerString_Data";

        public const string SpecName_LoginTimeRewardSpec_Data = "LoginTimeRewardSpec_Data";

        public const string SpecName_ServerMaintenanceSpec_Data = "ServerMaintenanceSpec_Data";

        public const string SpecName_CouponSpec_Data = "CouponSpec_Data";
        public const string SpecName_CouponSpec_Reward = "CouponSpec_Reward";

        #endregion

        #region LevelName
        /// <summary>
        /// InnLastBottom reuses the InnBottom base name with suffix _02, while every other level
        /// name here ends in _01.
        /// </summary>
        public const string LevelName_Lobby = "Lobby_01";

        public const string LevelName_DungeonGate = "DungeonGate_01";

        public const string LevelName_Pub = "Pub_01";

        public const string LevelName_BlacksmithRoom = "BlacksmithRoom_01";

        public const string LevelName_Bedroom = "Bedroom_01";

        public const string LevelName_Shop = "Shop_01";

        public const string LevelName_InnOwnerRoom = "InnOwnerRoom_01";

        /// <summary>
        /// The restaurant room loads Restaurant_01, without the Room part of its member name.
        /// </summary>
        public const string LevelName_RestaurantRoom = "Restaurant_01";

        public const string LevelName_GameRoom = "GameRoom_01";

        public const string LevelName_InnBottom = "InnBottom_01";

        public const string LevelName_InnLastBottom = "InnBottom_02";

        /// <summary>
        /// The normal dungeon top loads DungeonBossRoom_01 and its bottom loads CaveBottom_01, so
        /// these member names and level names differ.
        /// </summary>
        public const string LevelName_NormalDungeonTop = "DungeonBossRoom_01";

        public const string LevelName_NormalDungeonBottom = "CaveBottom_01";

        public const string LevelName_NormalDungeonDoor = "DungeonDoor_01";

        public const string LevelName_RaidDungeonBottom = "RaidDungeonBottom_01";

        /// <summary>
        /// The gold mine loads Mine_01.
        /// </summary>
        public const string LevelName_GoldMine = "Mine_01";

        public const string LevelName_TrainingRoom = "TrainingRoom_01";

        
        #endregion

        //Target Platform
        public const string BuildTargetAndroid = "Android";
        /// <summary>
        /// None here is the same text as NotAvailable above.
        /// </summary>
        public const string BuildTargetiOS = "iOS";
        public const string BuildTargetNone = "None";

        /// <summary>
        /// Items hold at most four options, and 99 is the top reinforce level for both items and
        /// heroes.
        /// </summary>
        public const int ItemOptionMaxCount = 4;
        public const int MaxItemReinforceLevel = 99;
        public const int MaxHeroReinforceLevel = 99;

        // FriendSystem 관련
        public const int FriendSyncIntervalMinutes = 5;
        /// <summary>
        /// Hour 0 matches the midnight that FriendDeleteCountStatusUpdate builds its refresh time
        /// from.
        /// </summary>
        public const int FriendDeleteRemainingCountResetHours = 0; // 서버 시간으로 0시 정각
        /// <summary>
        /// FriendDeleteCountStatusUpdate sets FriendDeleteRemainingCount to this value at each
        /// refill, so after a refill UseFriendDeleteCount can succeed 10 times before it throws.
        /// </summary>
        public const int MaxFriendShipDeleteRemainingCount = 10; // 동일한 값이 LegendaryTavernConstants에 존재

        // Formation
        public const int MaxFormationLevel = 20; // Formation Level의 최대 값

        // 모험
        public const int AdventTicketBaseIndex = 100001;
        
        // Dungeon Ticket
        public const int DungeonTicketBaseIndex = 740001;

        #region Advent Point Reward 관련
        /// <summary>
        /// Advent point rewards have one mail type per kind, Gold, Gem, Mileage, Hero and Item,
        /// while advent quest rewards have only a Gem type.
        /// </summary>
        public const string MailType_AdventPointReward_Gold = "MailType_AdventPointReward_Gold";
        public const string MailType_AdventPointReward_Gem = "MailType_AdventPointReward_Gem";
        public const string MailType_AdventPointReward_Mileage = "MailType_AdventPointReward_Mileage";
        public const string MailType_AdventPointReward_Hero = "MailType_AdventPointReward_Hero";
        public const string MailType_AdventPointReward_Item = "MailType_AdventPointReward_Item";
        public const string MailType_AdventQuestReward_Gem = "MailType_AdventQuestReward_Gem";
        #endregion

        // UserName 관련
        public const int UserNameMaxUTF8Bytes = 24; // 변경 시 LegendaryTavernConstants의 사용자 이름 Max Utf8Bytes 키와 동기화 할 것

        // ChangeName 관련
        public const int ChangeNameBlockTimeDay = 30;

        // Response에 실패사유만을 담기 위해 사용하는 Header Key
        // Legacy code가 남아있음 
        public const string ServerFailureIDHeaderName = "failureid";
        /// <summary>
        /// The failure header keys are lowercase like the other header names above.
        /// </summary>
        public const string ServerFailureTypeHeaderName = "failuretype";

        public const int WorkReductionTime = 30;

        /// <summary>
        /// An enum value can be a const because enum members are compile-time constants.
        /// </summary>
        public const LanguageType DefaultLanguage = LanguageType.Korean;

        // 무한의탑 관련
        public const int InfiniteRoundPerDay = 2;

        /// <summary>
        /// Refresh period, gem price of a refresh and entry cap of the infinite shop; the honor
        /// shop below uses the same 24, 60 and 8.
        /// </summary>
        public const int InfiniteShopRefreshIntervalHour = 24;
        public const int InfiniteShopRefreshGemCost = 60;
        public const int InfiniteShopMaxCount = 8;

        // 명예의 방 관련
        public const int HonorShopRefreshIntervalHour = 24;
        public const int HonorShopHeroRefreshGemCost = 60;
        /// <summary>
        /// The honor shop keeps at least 2 hero and 2 rune entries within its cap of 8, which
        /// leaves up to 4 slots not claimed by either minimum.
        /// </summary>
        public const int HonorShopHeroMinCount = 2;
        public const int HonorShopRuneMinCount = 2;
        public const int HonorShopMaxCount = 8;

        // 24.(v1.3.13) 20160419 인벤토리 조각품 아이템 확장 : 인벤토리 크기만 변경
        public const int InventoryMaxSize = 500;

        //레전더리 펍 게이지 인레이지 튜토 진행 종료하는 켐페인 인덱스
        public const int MainQuestNumberToReceiveFullReinforcedEquip = 38;

        // 일매출 분석(게임로그) 관련
        public const int GrowthPackageCashShopSpecUniqueID = 501; // 성장 패키지 대책에 쓰이는 캐시샵 스펙의 유니크 ID

        // 명예영웅 회수 관련
        public const float HonorHeroReturnFactor = 3f;

        // 일거리 영웅 최대인원
        public const int MaxHeroCountInLaborParty = 5;

        // 영웅 터치 시 획득 재화 범위
        public const int MinGoldGainByTouchHeroViaTrash = 1;
        /// <summary>
        /// Gold from touching a hero via trash ranges from 1 to 5, well below the 50 to 100 of a
        /// plain touch; in each Min and Max pair the Min is the smaller value.
        /// </summary>
        public const int MaxGoldGainByTouchHeroViaTrash = 5;
        public const int MinGoldGainByTouchHero = 50;
        public const int MaxGoldGainByTouchHero = 100;
        public const int MinGemGainByTouchHero = 1;
        public const int MaxGemGainByTouchHero = 3;

        // 경주마 채널 개수
        public const int ChannelCountPerLanguage = 200;

        // 명예의 아레나 자유 매칭 관련
        // 새로고침 최대 횟수
        public const int HonorArenaMaxFreeMatchingListRefreshCount = 5;
        //업데이트 버튼 활성화 시점 확인용
        public const string NewVersionString = "NEW";
        public const string OldVersionString = "OLD";

        //원정대 : 계정 데이터 이전
        public const int DataTransferCodeValidityPeriodInHours = 48;

        // 청소년 제한
        public const int CashShopLimitAgeMin = 16;
        public const int CashShopLimitAgeMax = 19;

        //만 15세 이하 구매 제한 금액:5만
        public const int CashShopLimitByAgeAmountMin = 50000;

        //만 15이상, 
        public const int CashShopLimitByAgeAmountMiddle = 200000;

        /// <summary>
        /// Attendance reward table lengths in days: 25 for regular attendance and 15 for both event
        /// and comeback attendance.
        /// </summary>
        public const int AttendCheckRewardTablePeriodDays = 25;
        public const int EventAttendCheckRewardTablePeriodDays = 15;
        public const int ComebackAttendCheckRewardTablePeriodDays = 15;

        //상점 내 이벤트 젬 관련
        public const string BundleIdentifier_Global = "com.mivonia.legendarytavern";

        public const string BundleIdentifier_Japan = "jp.cytatec.himitsunoyadoya";

        public const string BundleIdentifier_America = "com.BelvoNex.FabledHeroes";

        public const string BundleIdentifier_NOX = "com.mivonia.mstory";

        public const string EventGemProductPostfix = ".event";

        // v1.3.80 supply box : midnight - display related to 15:00 ~ 22:00 (UTC) setting
        public const int MidnightStartHour = 15;


        /// <summary>
        /// End hour minus start hour gives a window of 7 hours.
        /// </summary>
        public const int MidnightEndHour = 22;

        /// <summary>
        /// Stored as a double so it compares directly with TimeSpan.TotalHours, which is also a
        /// double; 24 hours is one day.
        /// </summary>
        public const double D1RetentionRewardConditionHours = 24d; 

        //Short Time style of DateTime ToString method
        public const string ShortDateTimeFormat = "yyyy'-'MM'-'dd' 'HH':'mm':'ss K";

        //재접속 축소 상점 제거를 위한 단기 복귀자 등록 필요 일수
        public const int ShortComebackDayCount = 7;

        //복귀 할인 상품 UI 노출을 위한 유저 활동 체크 일수
        public const int ComebackDayCount = 30;

        /// <summary>
        /// 캐시 샵 상품 인덱스"10001" 는 인앱 스토어에서 땡보로 구입할 수 있는 할인형 골드 상품임.
        /// </summary>
        public const int CashDiscountProduct1_Index = 10001;

        /// <summary>
        /// 캐시 샵 상품 인덱스"10002" 는 여관 지분 유저만 구입 할 수 있는 할인형 골드 상품임.
        /// </summary>
        public const int CashDiscountProduct2_Index = 10002;

        /// <summary>
        /// 영웅이 골드를 주울 수 있는 일일 회수
        /// </summary>
        public const int GoldDropMaxADay = 100;

        /// <summary>
        /// 영웅이 젬을 줄 수 있는 일일 회수
        /// </summary>
        public const int GemDropMaxADay = 10;

        // 영웅이 최대로 골드를 먹을 수 있는 시간
        public const int GoldDropCountResetTime = 9; // 모험시간 기준

        // 영웅이 최대로 젬을 먹을 수 있는 시간
        public const int GemDropCountResetTime = 9; // 모험시간 기준

        public const int HonorDungeonIndexOffset = 10000;

        // 리뉴얼용 영웅상점 평일, 주말 리스트 구분 / 23.1.15 주말, 평일 리스트 최대 인원 변경
        public const int HeroShopListCount_Weekday = 3;
        /// <summary>
        /// Hero shop lists hold 3 entries on weekdays and 6 on weekends, twice the weekday count.
        /// </summary>
        public const int HeroShopListCount_Weekend = 6;

        //UIShared_O1_B_N UISlice_O10_B_N Active / InActive Sprite Name
        public const string SuccessButtonSpriteName = "ui_img_button_small_rh";
        public const string OriginalButtonSpriteName = "ui_img_button_small_r";
        public const string OffButtonSpriteName = "ui_img_button_small_g";

        //슬롯 머신 구성 버튼 숫자
        public const int SlotMachineButtonCnt = 14;

        // 게임머신숫자는 5개 고정
        public const int GameMachineMaxCount = 5;

        // 아케이드 보상상점 아이템 8개
        public const int GameRoomClearingHouseItemMaxCnt = 8;

        #region Weekly Package

        //주간 할인의 시작 DayOfWeek 
        public const DayOfWeek WeeklyPackageInitializeDayOfWeek = DayOfWeek.Friday;

        #endregion Weekly Package

        #region Lucky Shop
        /// <summary>
        /// C# cannot declare an array const, so this is a static field and its contents can be
        /// changed at run time, with every reader seeing the change; a day is open only when it
        /// appears here, so Monday, for example, is not in the set.
        /// </summary>
        public static DayOfWeek[] LuckyShopOpenDays = { DayOfWeek.Tuesday, DayOfWeek.Thursday, DayOfWeek.Saturday };
        #endregion Lucky Shop
    }
}
