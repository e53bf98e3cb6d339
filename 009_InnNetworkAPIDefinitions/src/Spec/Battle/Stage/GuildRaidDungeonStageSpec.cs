/*
 * Adds a description, a min and max drop reward, a drop set ID, gold and a background image to
 * StageSpec.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
    public class GuildRaidDungeonStageSpec : StageSpec
    {
        public string UiStageDescription;
        public int DropRewardMin;
        public int DropRewardMax;
        public int DropSetId;

        public int RewardGold;

        public string BackgroundImage;
    }
}
