/*
 * Provides two helpers for ItemSubCategory: a list of every subcategory except Any, and an
 * extension that maps a subcategory to the equipment slot it fills. The list is built on first
 * read and kept in a static field, so later reads return that same List instance.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.ItemGen
{
	public static class ItemGenEnumExtentions
	{
		#region property
		private static List<ItemSubCategory> cachedSubCategoryList = null;
		public static List<ItemSubCategory> SubCategoryList
		{
			get
			{
				// Callers share one mutable list, so adding to or removing from the returned list
				// changes what every later caller sees.
				if (null != cachedSubCategoryList)
					return cachedSubCategoryList;

				cachedSubCategoryList = new List<ItemSubCategory>();
				// Enum.GetValues returns members sorted by underlying value, so the list keeps
				// that order with Any removed.
				foreach( ItemSubCategory element in System.Enum.GetValues(typeof(ItemSubCategory)) )
				{
					if (ItemSubCategory.Any == element)
						continue;

					cachedSubCategoryList.Add(element);
				}
				return cachedSubCategoryList;
			}
		}
		#endregion

		#region interface
		/// <summary>
		/// Nine subcategories map to a slot of matching name, with HPRelic going to HpRelic.
		/// </summary>
		public static ItemSlotType ToSlotType( this ItemSubCategory subCategory )
		{
			switch (subCategory)
			{
				case ItemSubCategory.Weapon: return ItemSlotType.Weapon;
				case ItemSubCategory.Armor: return ItemSlotType.Armor;
				case ItemSubCategory.Accessory: return ItemSlotType.Accessory;
				case ItemSubCategory.AtkRune: return ItemSlotType.AtkRune;
				case ItemSubCategory.DefRune: return ItemSlotType.DefRune;
				case ItemSubCategory.HpRune: return ItemSlotType.HpRune;
				case ItemSubCategory.AtkRelic: return ItemSlotType.AtkRelic;
				case ItemSubCategory.DefRelic: return ItemSlotType.DefRelic;
				case ItemSubCategory.HPRelic: return ItemSlotType.HpRelic;
				// Any, and any subcategory not listed above, gives NoEquip.
				default: return ItemSlotType.NoEquip;
			}
		}
		#endregion
	}
}
