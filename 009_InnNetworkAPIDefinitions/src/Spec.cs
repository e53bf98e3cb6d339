using System;

namespace Inn.Network.API.Definitions
{
	namespace Spec
	{
		/// <summary>
		/// The numbers in the comments are the implicit values that get serialized, so reordering
		/// the members changes what is on the wire.
		/// </summary>
		public enum PubRequestAppearType
		{
			Invalid,            // 0 - Invalid 값 
			MainScenario,       // 1 - 메인 시나리오 진행시
			StageClear,         // 2 - 일반 던전 스테이지 클리어시
			UniqueMainScenario, // 3 - 유니크 던전 메인 시나리오 스테이지 클리어시
			UniqueStageClear    // 4 - 유니크 던전 일반 스테이지 클리어시
		}

		public enum PubRequestType
		{
			Invalid,    //수집 제작 완료 플레이 퀘스트아이템 지부 아무일도 없습니다.
			None = Invalid,
			Collecting, // 아이템을 모아주세요!
			Acting,     // 우선 만들줄 약을 구하러 가주세요!
			Rare = Acting,
			Playing,    // 쌍륙 하나 할래?
			QuestItem,  // 혹시 아이템이또? ~ 진부주 준비 완료!
			Branch,     // 부점장님 ~ 채용페이지 도착 ~
			Nothing,    // "어머 이런~! 지금은 아무것도 필요하지 않은데염~?" 라고 말하는 퀘스트
			StoryExpansion = Nothing,
		}

		public enum MainQuestOpenCondition
		{
			None = 0,
			QuestStart = 1,
			QuestComplete = 2,
		}

		public enum MainQuestOpenContentType
		{
			None = 0,				// 컨텐츠 선택안함
			Scenario = 1,
			Exploration = 2,
			Floor = 3,
			LockContent = 4,
		}
		
		
		/// <summary>
		/// None comes last here, so its value is 3 rather than 0, and a default-initialized field
		/// reads as Item.
		/// </summary>
		public enum MainQuestDropsetType
		{
			Item,
			Hero,
			Branch,
			None
		}

		public enum FacebookInviteRewardType
		{
			Meat,
			Gold,
			Gem,
			Grade5Hero,
		}

		public enum InfinitePointRewardType
		{
			None,
			Equipment,
			Gold,
			Rune,
		}

		public enum PubRareRequestMissionType
		{
			Invalid,
			Dungeon,
			Exploration,
			Alchemy,
			Restaurant,
			Bedroom,
			FloorReinforce,
			FloorReinforceLevel = FloorReinforce,
			CashShop,
			Blacksmith,
			Training,
			UsePotion,
			ReturnHero,
			DailyDungeon,
			HonorShop,
			PVP,
			ChangeMascot,
			SendFriendshipPoint,
			AcquireMoney,
			PlayGaugeStage,
			TalkMercenaryBroker,
		}
		

		public enum PubRareRequestPlayType
		{
			Invalid,
			DungeonClear,
			InnSuccess,
			game_exploration,
			Mercenary,
		}

		public enum AdventQuestType
		{
			Base,
			Rare,
			None,
			미니게임_채집 = Base,
			레어_미션_보스_퇴치 = Rare,
		}

		public enum AdventRareQuestMissionType
		{
			Dungeon,
			Exploration,
			Alchemy,
			Restaurant,
			Bedroom,
			None,
			마왕_구출_레이드_전투 = Dungeon,
			모험_탐사_채집 = Exploration,
			연금방_사용_짓기 = Alchemy,
			여관방_사용_짓기 = Bedroom,
			식당_사용 = Restaurant,
		}

		public enum AdventRareQuestPlayType
		{
			DungeonClear,
			InnSuccess,
			None,
		}

		/// <summary>
		/// Invalid is 0, so an unset status never reads as Prepare or Dungeon.
		/// </summary>
		public enum AdventStatus		// 용사 성지 스테이터스
		{
			Invalid,
			Prepare,
			Dungeon,
		}

		public enum AdventRewardType
		{
			None,
			Gold,
			Gem,
			Mileage,
			Hero,
			Item,
		}

		public enum GenderType
		{
			None,
			Male,
			Female,
		}

		public enum PubEmergencyRequestMissionType
		{
			Invalid,
			SpawnInn,
			FixRoom,
			TouchHero,
			TouchTrash
		}

		public enum PubEmergencyRequestPlayType
		{
			Invalid,
			Touch,
			Save
		}

		public enum PubEmergencyRequestSpawnType
		{
			Invalid,
			Random,
			Object,
		}
		
		public enum NoticeType
		{
			Invalid,
			Event,
			Shop,
			Notice,
		}

		public enum SkillType
		{
			Base,
			Active,
		}

		public enum SkillRangeType
		{
			Circle,
			Box,
			None
		}

		/// <summary>
		/// The handler value selects the skill implementation. The members must stay in this order
		/// because their implicit ints may be stored in data.
		/// </summary>
		public enum SkillHandler
		{
			NONE,
			/// <summary>
			/// 제자리 회복
			/// </summary>
			Heal,
			/// <summary>
			/// 제자리 타격
			/// </summary>
			LogicalHitOnTarget,
			/// <summary>
			/// 원거리 직선
			/// </summary>
			StraightProjectile,
			/// <summary>
			/// 제자리 회전
			/// </summary>
			WhirlWind,
			/// <summary>
			/// 도착지점 타격
			/// </summary>
			LeapAttack,
			/// <summary>
			/// 원거리 직선형 관통 투사체
			/// </summary>
			StraightPiercingProjectile,
			FingerKick,
		}

		/// <summary>
		/// Invalid comes last, so a default (0) field means Enemy, not Invalid.
		/// </summary>
		public enum SkillTargetType
		{
			Enemy,
			EnemyAll,
			Party,
			PartyAll,
			Self,
			Invalid
		}

		public enum SkillChainCategory
		{
			None,
			Attack,
			Heal,
			Buff,
			Debuff,
		}

		public enum SkillKnockBackType
		{
			Always,
			BySize,
			Default,
		}

		public enum PassiveSkillType
		{
			Normal,
			Advanced,
		}

		public enum SkillRangeTarget
		{
			Self,
			TargetEnemy,
			None,
		}

		public enum SkillMoveType
		{
			None,
			WHIRLWIND,
			DASH,
			BLINK3,
			LEAPATTACK,
		}

		public enum SkillHitEffectType
		{
			/// <summary>
			/// Follow parent's position and direction
			/// </summary>
			Trailing,
			/// <summary>
			/// Fixed to the position of parent
			/// </summary>
			FixedCenter,
			/// <summary>
			/// Fixed to the position of Collider within valid schedule
			/// </summary>
			FixedOnCollider,
		}

		public enum SuperArmorType
		{
			NONE,
			IgnoreDamage,
			IgnoreKnockBackPoint,
			IgnoreBoth
		}

		/// <summary>
		/// The values 1 through 5 line up with DungeonAttributeType, so a cast between the two
		/// enums keeps the same element.
		/// </summary>
		public enum AttributeType
		{
			None,
			Fire = 1,
			Water = 2,
			Tree = 3,
			Dark = 4,
			Light = 5,
		}

		public enum EffectHitStartType
		{
			OnHit,
			OnBeginning,
		}

		public enum GuildShopType
		{
			Invalid,
			MasterShop,
			NormalShop,
		}

		public enum GuildShopGachaType
		{
			Invalid,
			Hero,
			Item,
			None = Invalid,
		}

		public enum GuildRaidRewardType
		{
			RewardGacha,
			Gold,
			None,
		}
	}
}

/// <summary>
/// This enum is declared in the global namespace, outside Inn.Network.API.Definitions.
/// </summary>
public enum MissionType
{
	Annihilation,
	Hero,
	/// <summary>
	/// limit 3persons
	/// </summary>
	MemberCountLimit3,
	TimeLimit,
	Except_Shield,
	Except_Attack,
	Except_Heal,
}
