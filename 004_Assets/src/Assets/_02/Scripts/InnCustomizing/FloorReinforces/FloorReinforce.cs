using System.Collections.Generic;
using System.Linq;

namespace Assets._02.Scripts.InnCustomizing.FloorReinforces
{
    /// <summary>
    /// The reinforcement of the tavern's floors.
    /// </summary>
    public static class FloorReinforce
    {
        /// <summary>
        /// The lowest level among the tavern's floors; 0 while it has none.
        /// </summary>
        public static int GetMinFloorLevelOfTavern()
        {
            List<LevelData> levels = GameInstance.Instance.PlayerData.LevelManager.Levels;
            return levels.Count == 0 ? 0 : levels.Min(level => level.Level);
        }
    }
}
