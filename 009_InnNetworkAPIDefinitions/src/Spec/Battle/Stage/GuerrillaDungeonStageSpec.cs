/*
 * Adds a description, a gold reward and a difficulty to the shared StageSpec fields.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
	public class GuerrillaDungeonStageSpec : StageSpec
	{
        public string UiStageDescription;
        public int RewardGold;
        public DifficultyType Difficulty;
	}
}
