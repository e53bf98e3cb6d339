/*
 * Base row for battle stages; each dungeon stage class in this namespace derives from it and adds
 * its own fields. The Type field is stored on its own and is not tied to the subclass.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
    public class StageSpec
    {
        public int StageIndex;
        public string UniqueName;   // 리소스 식별자
        public string UiStageNameId;
        public int StageLevel;  // 전투력에 계산되는 던전 레벨
        public StageType Type;
        public string LevelActorName;
        public string WaveGroupName;
        public int RequireActingpower;
        public float AggroPoint;
    }
}
