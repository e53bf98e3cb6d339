/*
 * Drop set row with five item, count and frequency slots, a no-drop frequency, and a gacha table
 * of DropInfo entries that stays null until assigned.
 */
using System.Collections.Generic;
using gartaVel.Engine.Gacha;

namespace Inn.Network.API.Definitions.Spec
{
    public class ItemDropSetSpec
    {
        /// <summary>
        /// Static and not readonly, so this is one shared value that any code can reassign. A new
        /// instance's id is 0 and equals this value until id is set.
        /// </summary>
        public static int InvalidDropSetId = 0;

        public int id;

        public int Item1;
        public int Item1Count;
        public int Frequency1;
        /// <summary>
        /// Starts empty; nothing in this class fills it from the numbered slots.
        /// </summary>
        public List<int> baseItemIdList = new List<int>();

        public int Item2;
        public int Item2Count;
        public int Frequency2;

        public int Item3;
        public int Item3Count;
        public int Frequency3;

        public int Item4;
        public int Item4Count;
        public int Frequency4;

        public int Item5;
        public int Item5Count;
        public int Frequency5;

        public int NoDropFrequency;
        public struct DropInfo
        {
            public int itemId;
            public int count;
        }

        public IGachaTable<DropInfo> dropSet;
    }
}
