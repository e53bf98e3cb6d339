/*
 * Holds the base definition of one item as public fields with no logic: index and UI name id,
 * category and subcategory, two usable classes, icons, rarity, gacha ids, main value base and
 * growth, prices, option type, places, disassembly bonuses, stack size and flags.
 */
namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenBaseSpec
    {
        /// <summary>
        /// Static and writable, so one value is shared by every instance; it starts at zero.
        /// </summary>
        public static int InvalidIndex = 0;

        public int UniqueIndex;
        public string UiNameId;
        public ItemCategory ItemCategory;
        /// <summary>
        /// Defaults to Any, the member that ItemGenEnumExtentions.SubCategoryList leaves out and
        /// ToSlotType maps to NoEquip.
        /// </summary>
        public ItemSubCategory ItemSubCategory = ItemSubCategory.Any;
        public ClassType UseClass1;
        public ClassType UseClass2;

        public string IconName;
        public string IconName2;
        public Types.Rarity Rarity;

        public int EquipGachaID;
        public int MimicGachaID;
        public int MaterialGachaID;

        public Types.ItemMainValueType MainValueType;
        public float MainValueBase;
        public float MainValueGrowth;

        public int Price;
        public int PriceBonus;

        public Types.ItemOptionType OptionType;
        public int FixedOption = 0;

        public string DropPlace;
        public string UsePlace;

        public int DisassembleBonusItem = 0;
        public int DisassembleBonusCount = 0;
        public int DisassembleBonusDropSetId = 0;

        /// <summary>
        /// Starts at 1, while most int fields here start at zero.
        /// </summary>
        public int MaxStack = 1;
        public int HasPassiveID = 0;
        public ItemQuestType QuestType;
        public bool UserCreated;
        public bool IsHonor;
    }
}
