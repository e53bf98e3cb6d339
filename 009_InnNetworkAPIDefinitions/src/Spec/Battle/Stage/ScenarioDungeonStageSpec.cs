using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
    /// <summary>
    /// Scenario stage with rewards, up to three bonus missions and a chance to open a guerrilla
    /// dungeon.
    /// </summary>
    public class ScenarioDungeonStageSpec : StageSpec
    {
        public int DungeonIndex;
        public string DungeonUiNameId;
        // 난이도
        public DifficultyType Difficulty;
        // 보상 강화석 수
        public int RewardReinforceValue;
        // 강화석 보상량
        public int RewardMin;
        public int RewardMax;

        // 가중치 드랍셋 ID
        public int DropSetId;
        // 이벤트 보상 드랍셋 ID
        public int EventDropSetId;
        // 보상 아이템 ID
        public int RewardItemId;
        // 첫 오픈 보상 젬 수
        public int FirstRewardGemCount;
        // 보상 아이템 수
        public int RewardItemCount;
        // 보상 경험치
        public int PlayerExpReward;
        // 영웅 보상 경험치
        public int HeroExpReward;

        // 장비 아이템 드랍시 바로 지급되는 골드
        public int RewardGold;

        // 추가 보상 미션
        public int MissionRewardGem;

        public MissionType Mission1;
        public string Condition_HeroName1;
        public int Condition_Time1;

        public MissionType Mission2;
        public string Condition_HeroName2;
        public int Condition_Time2;

        public MissionType Mission3;
        public string Condition_HeroName3;
        public int Condition_Time3;

        // 랜덤 게릴라 던전 오픈 확률
        public float GuerrillaDungeonProb;
        // 랜덤 게릴라 던전 ID
        public int GuerrillaDungeonID;
        // 해당 스테이지 잠그고 다른 스테이지 장황으노 던전 진행 가능하는 기능 (모험 석학 옵저버 숨겨진 미션)
        public bool LockedContents;
    }
}
