/*
 * Hero counterpart of GachaEquipSpec. It holds independent Frequency columns for the normal,
 * event, new-hero and bonus gachas, each repeated with no suffix, a _JPN suffix and an _NA suffix,
 * plus collaboration columns under _JPN only. Every column defaults to zero, and no column falls
 * back to another here.
 */
namespace Inn.Network.API.Definitions.Spec.CashShop
{
    public class GachaHeroSpec
    {
        public int HeroGachaID;
        public int NormalGachaFrequency;
        public int EventGachaFrequency;
        public int NewHeroGachaFrequency;
        public int BonusGachaFrequency;
        public int NormalGachaFrequency_JPN;
        public int EventGachaFrequency_JPN;
        public int NewHeroGachaFrequency_JPN;
        public int BonusGachaFrequency_JPN;
        public int CollaborationGachaFrequency_JPN;
        public int CollaborationBonusGachaFrequency_JPN;
        public int CollaborationPaidGachaFrequency_JPN;
        public int CollaborationPaidBonusGachaFrequency_JPN;
        public int NormalGachaFrequency_NA;
        public int EventGachaFrequency_NA;
        public int NewHeroGachaFrequency_NA;
        public int BonusGachaFrequency_NA;
    }
}
