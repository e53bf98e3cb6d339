/*
 * Extends StageSpec for event dungeons with display strings, a weekday, a difficulty, a drop set,
 * gold and experience rewards, and a collaboration tag.
 */
using Inn.Network.API.Definitions.Types;
using System;

namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
    public class EventDungeonStageSpec : StageSpec
    {
        public string UiTitleNameId;
        public string UiStageDescription;
        /// <summary>
        /// System.DayOfWeek starts at Sunday = 0, so an unset Week reads as Sunday.
        /// </summary>
        public DayOfWeek Week;
        public DifficultyType Difficulty;
        public int DropSetId;
        public int RewardGold;
        public int PlayerExpReward;
        public int HeroExpReward;
        public CollaborationType CollaborationType;
        public int EventIndex;
    }
}
