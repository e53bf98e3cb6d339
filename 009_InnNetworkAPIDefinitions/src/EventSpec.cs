using Inn.Network.API.Definitions.Types;

/// <summary>
/// Values are implicit and probably persisted, so append new event types only at the end.
/// </summary>
public enum LimitedEventType
{
	Invalid,
	HeroMaxLevel,               // 히어로 스탯버프
	GrowthPackage,              // 획득 패키지
	NewHeroGacha,               // 가챠 히어로 스탯버프
	ItemCollect,                // 이벤트 조각 획득 추가
	FirstInstall,               // 첫 설치 시 이벤트
	PaidGemShopOpen,            // 유료 보석샵 오픈, 유료 보석 판매 이벤트
	AttendCheck,                // 출석부
	ExpBoost,                   // 경험치 상승
	GuerrillaGoldBoost,         // 기습 골드 증폭
	StepUpGacha,                // 일정 횟수 획득 시 S등급 보장
	CashDiscount,               // 유료 보석샵 가격 할인
	GachaDiscount,              // 가챠 가격 할인
	GemBonus,                   // 보석 획득 보너스
	MaintenanceReward,          // 점검 보상
	Invite,                     // 친구 초대 이벤트(2/23)
	ShortComeback,              // 단기 복귀유저 보상
	Reclassify,                 // 속성 다시 뽑기 이벤트
	HeroGachaUP,                //영웅 소환 픽업
	EquipGachaUp,               //장비 소환 픽업
	CollaborationDungeon,       //콜라보 던전
	GuerrillaDungeon,           //기습 작전 던전 패스
	Summer,                     //썸머이벤트
	D1RetentionReward,          // D1 잔존자 대상 보상 이벤트
	D5RetentionReward,          // D5 잔존자 대상 보상 이벤트
	Halloween,					// 할로윈 이벤트
	GoldBoost,					// 다이다라쉬 하베스팅
	ExplorationItemBoost,       // 탐색 아이템 획득 부스트
	EventQuest,                 // event quest
	NONE = Invalid,
}

/// <summary>
/// Each condition names which player value the event reward threshold is checked against.
/// </summary>
public enum EventRewardConditionType
{
	Invalid,
	TavernLevel,
	ClearedScenarioDungeonIndex,
	PackagePurchased,
	None = Invalid,
}

/// <summary>
/// Normal is 0, so an unset attend type is treated as a regular attendance check.
/// </summary>
public enum AttendType
{
	Normal,
	Event,
	Comeback,
}
