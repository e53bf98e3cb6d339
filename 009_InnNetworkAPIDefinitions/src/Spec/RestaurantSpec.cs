/*
 * One restaurant recipe row: level, running time, gold cost, a reward item with a min and max
 * count, five material and quantity pairs, cook points, an open flag, list forms of the materials,
 * and event tags.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
    public class RestaurantSpec
    {
        public int UniqueIndex;
        public int MakeLevel;
        public int RunningTime;
        public int RequireGold;
        public int RewardItemIndex;
        public int RewardItemMinCount;
        public int RewardItemMaxCount;
        public int Material1;
        public int Quantity1;
        public int Material2;
        public int Quantity2;
        public int Material3;
        public int Quantity3;
        public int Material4;
        public int Quantity4;
        public int Material5;
        public int Quantity5;
        public int CookPoint;
        public int RewardCookPoint;
        //임시 요리 보유 여부(인게임 1회용)
        public bool IsOpen;
        /// <summary>
        /// Both lists start empty rather than null, and nothing here fills them from the numbered
        /// pairs.
        /// </summary>
        public List<int> MaterialId = new List<int>();
        public List<int> Quantity = new List<int>();

        public LimitedEventType EventType;
        public CollaborationType CollaborationType;
    }
}
