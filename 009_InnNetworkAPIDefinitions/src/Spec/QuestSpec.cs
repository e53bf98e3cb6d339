/*
 * One quest or mission row. It holds its kind, the tracked action with a target count, a reward
 * type with per-build amounts and reward details, achievement strings, a prior-quest link and
 * achievement points. The nested enums define the kinds, actions and reward types that its fields
 * use.
 */
using System;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class QuestSpec
    {
        public int Id;

        public Types Type;

        // 필요한 액션
        public MissionTypes MissionType;

        // 액션회수
        public int ClearValue; 

        // 퀘스트 라벨
        public string MissionTextID; 
        public RewardTypes RewardType;
        // 보상수량
        public int RewardAmount(BuildType buildType)
        {
            var result = -1;
            switch (buildType)
            {
                case BuildType.Japan:
                    result = RewardAmountJPN;
                    break;
                case BuildType.America:
                    result = RewardAmountNA;
                    break;
            }

            if (result < 0)
            {
                result = RewardAmountGLB;
            }

            return result;
        }
        public int RewardAmountGLB;
        public int RewardAmountJPN;
        public int RewardAmountNA;

        // 보상 영웅
        public string RewardHeroUniqueName;

        // 보상 장비
        public int RewardItemID;

        // 보상 영웅 등급
        public HeroGrade RewardHeroGrade;
        // 보상 장비 유형
        public ItemSubCategory RewardItemSubCategory;
        // 보상 장비 등급
        public Rarity RewardItemRarity;

        // 도전과제 기획 문자열(로컬라이제이션 코드)
        public string AchieveTitleID;

        // 완료 시 보상되는 트로피 유형
        public string TrophyType;

        /// <summary>
        /// Defaults to 0 on a new instance, which differs from NoPriorQuestId (-1).
        /// </summary>
        public int PriorQuestId;
        public const int NoPriorQuestId = -1;

        // 달성 포인트 획득값
        public int AchievePoint;

        // 퀘스트 액션
        public enum MissionTypes
        {
            CompletedDailyMissionCount, CompletedWeeklyMissionCount, AcquiredMileageAmount, AcquiredGoldAmount,
            DeadHeroCount, ChapterClearEasy, ChapterClearNormal, ChapterClearHard, CompletedExplorationCount,
            CompletedPubRequestCount, CompletedUsingBedCount, ClearedScenarioDungeonStageIndex, ScenarioDungeonPlayCount,
            GuerrillaDungeonPlayCount, DailyDungeonPlayCount, EquipCount, UsedStaminaAmount,
            MaxLevelFloorCount, MaxLevelHeroCount, NewGainedHeroCount, NewGainedEquipmentCount,
            InnLevel, LobbyLevel, PubLevel, BedroomLevel, DungeonGateLevel,
            BlacksmithRoomLevel, InnOwnerRoomLevel, ShopLevel, RestaurantRoomLevel, TrainingRoomLevel,
            EquipmentDisassemblyPlayCount,
            EquipmentReinforcingPlayCount,
            EquipmentModificationPlayCount,
            EquipmentEvolutionPlayCount,
            HeroReinforcingPlayCount,
            HeroEvolutionPlayCount,
            SkillTrainingPlayCount,
            RestaurantLaborPlayCount,
            RestaurantLaborAccelerationCount,
            AlchemyLaborPlayCount,
            PvpPlayCount,
            EquipmentCraftPlayCount,
            MimicDungeonPlayCount,
            ClearedMainQuestIndex,
            ClearedEventQuestIndex
        }

        // 퀘스트 보상
        public enum RewardTypes
        {
            /// <summary>
            /// Gold is 0 and RandomEquipment is 8; an unset RewardType holds Gold.
            /// </summary>
            Gold, Gem, Mileage, Stamina, Hero, Equipment, ConsumableItem, RandomHero, RandomEquipment
        }

        // 퀘스트 유형
        public enum Types
        {
            /// <summary>
            /// Achievement is 0, so an unset Type reads as Achievement.
            /// </summary>
            Achievement, DailyMission, WeeklyMission, ChapterClearMission
        }
    }
}
