namespace Inn.Network.API.Definitions
{
	namespace Types
	{
		// 층 업그레이드(내부 수리)할 때 관련된 수치 정보
		public enum FloorInfoDataType
		{
			AlchemyMakeCount,
			AlchemyRecipe,
			BuffAbilityAttack,
			BuffAbilityAttackAndDefense,
			BuffAbilityDefense,
			CookRecipe,
			FloorLevelLimit,
			FloorUpgradeLimit,
			FriendsAddLimit,
			MaxSubQuestCount,
			SubQuestRewardGoldPercentage,
			TrainingGainExp,
			TrainingHeroCount,
			BlacksmithConvertTime,
			BlacksmithWorkbenchCount,
			CookMakeCount,

			None,
		}

		/// <summary>
		/// None means there is no next enhancement step.
		/// </summary>
		public enum FloorEnhanceType
		{
			None,					// 다음단계가 없는 경우
			CurrentLevel,			// 현재레벨을 보여준다.
			RequestLevel,			// 다음레벨을 보여준다.
			ActingpowerDecreaseTimePassive,	// 보행력 회복량을 증가 시킨다.
			AdditionGold,			// 퀘스트 보상 골드가 상승한다.
			AdditionExp,			// 퀘스트 보상 경험치가 상승한다.

			VisitSeller,			// 방문 상인의 등급 향상...
			RecipeLevel,			// 조합,요리,레시피 추가
			Reinforce,				// 장비 강화 성공 확률 상승			
			GoldGainBonus,			// 골드 획득 증가 아이템
			RecoverActingpower,		// 보행력 회복량 증가
			ShopReduceTime,			// 잡화점 작업시간 감소
			ShopMakingValue,		// 잡화점 도핑체 만들기
			/// <summary>
			/// The comment on this member leaves its meaning unsettled, so do not rely on
			/// MaximumWaypoint per floor without checking how it is used.
			/// </summary>
			MaximumWaypoint,		// 귀환 포인트 저장장소: 윗층일수록 해당사항이 없다??
			RequestCountLimit,		// 건물별 일일 퀘스트 진행 제한 횟수
		}
	}
}
