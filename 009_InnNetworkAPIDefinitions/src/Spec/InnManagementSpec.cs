/*
 * One inn floor row. It holds when the floor appears, its level type and capacity, its reinforce
 * cost in gold, time and up to four materials, display strings with their data types, and build
 * points.
 */
using Inn.Network.API.Definitions.Types;
namespace Inn.Network.API.Definitions.Spec
{
    public class InnManagementSpec
    {
        public int UniqueID;
        public int SortIndex;
        public int PlayerLevelToAppear;
        /// <summary>
        /// Class is a plain int, kept apart from the ClassNameId display string.
        /// </summary>
        public int Class;
        public LevelType FloorLevelType;
        public int MaxPeopleCount;
        public int ReinforceGoldCost;
        public int ReinforceTimeSec;
        /// <summary>
        /// Four fixed material slots; the index and amount of any slot left empty stay zero.
        /// </summary>
        public int MaterialItemIndex1;
        public int MaterialItemAmount1;
        public int MaterialItemIndex2;
        public int MaterialItemAmount2;
        public int MaterialItemIndex3;
        public int MaterialItemAmount3;
        public int MaterialItemIndex4;
        public int MaterialItemAmount4;
        public string ClassNameId;
        public string NextLevelStrUniqueName;
        public FloorInfoDataType NextLevelStrDataType;
        public string FloorInfoStrUniqueName1;
        public FloorInfoDataType FloorInfoStrDataType1;
        public string FloorInfoStrUniqueName2;
        public FloorInfoDataType FloorInfoStrDataType2;
        public string RewardString;
        public int BuildPoint;
        public int RewardBuildPoint;
    }
}
