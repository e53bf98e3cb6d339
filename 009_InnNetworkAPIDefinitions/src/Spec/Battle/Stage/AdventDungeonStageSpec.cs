/*
 * Extends StageSpec with an advent dungeon group and index, display names, icons for the enabled
 * and disabled states, a ticket requirement, and point, experience and gold rewards. All inherited
 * StageSpec fields still apply.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
    public class AdventDungeonStageSpec : StageSpec
    {
        public int GroupID;
        public int DungeonIndex;
        public string DungeonUiNameId;
        public string DungeonEnabledIconName;
        public string DungeonDisabledIconName;
        public int RequireActingticket;

        public int RewardPoint;
        public int PlayerExpReward;
        public int HeroExpReward;
        public int RewardGold;
    }
}
