/*
 * Describes one equipment set: index, UI name, three option ids as separate fields, and
 * SetOptionIdList, which this class does not fill from them.
 */
using System.Collections.Generic;
using Inn.Network.API.Definitions.ItemGen;

namespace Inn.Network.API.Definitions.ItemGen
{
    public class ItemGenEquipmentSetSpec
    {
        public static int InvalidSetIndex = 0;

        public int UniqueIndex;
        public string UiName;
        public int Option1;
        public int Option2;
        public int Option3;

        /// <summary>
        /// Static and writable; its value 3 matches the Option1 to Option3 fields.
        /// </summary>
        public static int SetOptionCount = 3;
        public List<int> SetOptionIdList;
    }
}
