/*
 * One equipment gacha entry with a separate integer Frequency for each gacha kind, some repeated
 * with a _JPN or _NA suffix. The columns are independent fields, each zero by default, and this
 * class has no fallback between them.
 */
namespace Inn.Network.API.Definitions.Spec.CashShop
{
    public class GachaEquipSpec
    {
        public int EquipGachaID;
        public int EventGachaFrequency;
        public int NormalGachaFrequency;
        public int BonusGachaFrequency;
        public int RelicGachaFrequency;
        public int RelicBonusGachaFrequency;
        public int CollaborationGachaFrequency_JPN;
        public int CollaborationBonusGachaFrequency_JPN;
        public int CollaborationPaidGachaFrequency_JPN;
        public int CollaborationPaidBonusGachaFrequency_JPN;
        public int NormalGachaFrequency_NA;
        public int BonusGachaFrequency_NA;
    }
}
