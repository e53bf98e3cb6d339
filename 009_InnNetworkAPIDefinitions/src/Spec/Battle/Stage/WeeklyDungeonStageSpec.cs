/*
 * Extends StageSpec for weekly dungeons with display strings, a weekday, a difficulty, a drop set,
 * and gold and experience rewards.
 */
using Inn.Network.API.Definitions.Types;
using System;

namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
    public class WeeklyDungeonStageSpec : StageSpec
    {
        public string UiTitleNameId;
        public string UiStageDescription;
        public string UiStageMainImage;
	    public string UiStageMainIcon;
        /// <summary>
        /// An unset Week defaults to DayOfWeek.Sunday, whose value is 0.
        /// </summary>
        public DayOfWeek Week;
        public DifficultyType Difficulty;
        public int DropSetId;
        public int RewardGold;
        public int PlayerExpReward;
        public int HeroExpReward;
    }
}
