/*
 * Lists up to three products in a cash shop package as numbered type, rarity and amount slots,
 * alongside dictionaries keyed by product type.
 */
using Inn.Network.API.Definitions.Types;
using System.Collections.Generic;

namespace Inn.Network.API.Definitions.Spec.CashShop
{
    public class PackageProductSpec
    {
        public int PackageID;
        public CashShopPackageType PackageType;

        public CashShopPackageProductType ProductType1;
        public Rarity ProductRarity1;
        public int ProductAmount1;

        public CashShopPackageProductType ProductType2;
        public Rarity ProductRarity2;
        public int ProductAmount2;
        public CashShopPackageProductType ProductType3;
        public Rarity ProductRarity3;
        public int ProductAmount3;

        public int StaminaUnit;

        public string Line2UiNameID;
        public string Line3UiNameID;

        /// <summary>
        /// Both dictionaries are null until assigned. Because they are keyed by
        /// CashShopPackageProductType, two slots with the same type cannot become two entries: Add
        /// throws on a duplicate key and the indexer overwrites the first value.
        /// </summary>
        public Dictionary<CashShopPackageProductType, int> ProductAmounts;
        public Dictionary<CashShopPackageProductType, Rarity> ProductRarities;
    }
}
