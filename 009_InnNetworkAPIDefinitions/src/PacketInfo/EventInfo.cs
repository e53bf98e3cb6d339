namespace Inn.Network.API.Definitions.PacketInfo
{
    // 진행중인 이벤트 정보
    public class EventInfo
    {
        public EventTimeInfo GuerrillaEventInfo { get; set; }
        public EventTimeInfo GuerrillaGoldBoostEventInfo { get; set; }
        public EventTimeInfo ExpBoostEventInfo { get; set; }
        public EventTimeInfo NewHeroGachaEventInfo { get; set; }
        public EventTimeInfo HeroMaxLevelEventInfo { get; set; }
        public EventTimeInfo ItemCollectEventInfo { get; set; }

        public EventTimeInfo FirstInstallEventInfo { get; set; }
        
        public EventTimeInfo PaidGemShopOpenEventInfo { get; set; }

        public EventTimeInfo AttendCheckEventInfo { get; set; }

        public EventTimeInfo StepUpGachaEventInfo { get; set; }

        public EventTimeInfo CashProductDiscountEventInfo { get; set; }

        public EventTimeInfo GachaDiscountEventInfo { get; set; }

        public EventTimeInfo GemBonusEventInfo { get; set; }

        public EventTimeInfo MaintenanceRewardEventInfo { get; set; }

        public EventTimeInfo InviteEventInfo { get; set; }

        public EventTimeInfo ComebackEventInfo { get; set; }

        public EventTimeInfo ReclassifyEventTimeInfo { get; set; }

        public EventTimeInfo HeroGachaProbEventInfo { get; set; }

        public EventTimeInfo EquipGachaProbEventInfo { get; set; }

        public EventTimeInfo CollaborationDungeonEventInfo { get; set; }

        public EventTimeInfo D1RetentionRewardEventInfo { get; set; }

        public EventTimeInfo D5RetentionRewardEventInfo { get; set; }

        public EventTimeInfo GoldBoostEventInfo { get; set; }

        public EventTimeInfo EventQuestEventInfo { get; set; }

        #region Extra
        // 타입별로 그 정보를 반환해주기(리플랙션 하기 귀찮으니까.)
        public EventTimeInfo TargetEventInfo(LimitedEventType type)
        {
            // Maps each LimitedEventType to its property. A type that is not listed returns null,
            // and a listed one still returns null if its property was never set, so callers must
            // check for both. Each new event property needs its own case here.
            switch (type)
            {
                case LimitedEventType.AttendCheck:   // 이벤트 - 출석 체크 (D-1)
                    return AttendCheckEventInfo;

                case LimitedEventType.ExpBoost:      // 이벤트 - 몬스터 조각 추가 보상 (D-2)
                    return ExpBoostEventInfo;

                case LimitedEventType.FirstInstall:  // 이벤트 - 신규 이용자 특별 혜택  (D-3)
                    return FirstInstallEventInfo;

                // Summer and CollaborationDungeon both return CollaborationDungeonEventInfo, so
                // setting that property affects both types.
                case LimitedEventType.Summer:  // 협동 선물.  (D-4)
                    return CollaborationDungeonEventInfo;

                case LimitedEventType.GuerrillaDungeon:  // 이벤트 - 우물안 개구리 (D-5)
                    return GuerrillaEventInfo;

                case LimitedEventType.GuerrillaGoldBoost: // 이벤트 - 우물안 개구리 (D-6)
                    return GuerrillaGoldBoostEventInfo;

                case LimitedEventType.HeroMaxLevel:  // 이벤트 - 성장 지원 혜택 (D-7)
                    return HeroMaxLevelEventInfo;

                case LimitedEventType.ItemCollect:  // 이벤트 - 아이템 모으기  (D-8)
                    return ItemCollectEventInfo;

                case LimitedEventType.NewHeroGacha:  // 이벤트 - 새로운 동료 가챠  (D-9)
                    return NewHeroGachaEventInfo;

                case LimitedEventType.PaidGemShopOpen:  // 이벤트 - 땀땀이 파격 할인  (D-10)
                    return PaidGemShopOpenEventInfo;

                case LimitedEventType.CashDiscount:  // 이벤트 - 현질 보상  (D-11)
                    return CashProductDiscountEventInfo;

                case LimitedEventType.ShortComeback:  // 이벤트 -  컴백 지원 (D-12)
                    return ComebackEventInfo;

                case LimitedEventType.GachaDiscount:  // 이벤트 - 뽑기에 할인 적용! (D-13)
                    return GachaDiscountEventInfo;

                case LimitedEventType.GemBonus:  // 이벤트 - 땀땀이 얻는 양 증가 (D-14)
                    return GemBonusEventInfo;

                case LimitedEventType.Invite:  // 이벤트 - 친구를 초대해요 (D-15)
                    return InviteEventInfo;

                case LimitedEventType.MaintenanceReward:  // 이벤트 -  점검 후 보상 (D-16)
                    return MaintenanceRewardEventInfo;

                case LimitedEventType.Reclassify:  // 이벤트 - 리클래스 이벤트  (D-17)
                    return ReclassifyEventTimeInfo;

                case LimitedEventType.StepUpGacha:  // 이벤트 - 스텝업 뽑기  (D-18)
                    return StepUpGachaEventInfo;

                case LimitedEventType.HeroGachaUP:  // 이벤트-보장뽑기 확률 증가
                    return HeroGachaProbEventInfo;

                case LimitedEventType.EquipGachaUp:  
                    return EquipGachaProbEventInfo;

                case LimitedEventType.CollaborationDungeon:
                    return CollaborationDungeonEventInfo;

                case LimitedEventType.D1RetentionReward:
                    return D1RetentionRewardEventInfo;

                case LimitedEventType.D5RetentionReward:
                    return D5RetentionRewardEventInfo;

                case LimitedEventType.GoldBoost:
                    return GoldBoostEventInfo;

                case LimitedEventType.EventQuest:
                    return EventQuestEventInfo;

                // A null from here cannot be told apart from an unset property.
                default:
                    return null;
            }
        }
        #endregion
    }
}
