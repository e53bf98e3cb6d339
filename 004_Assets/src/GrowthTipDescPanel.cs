/*
 * Shows the description text for one tip type. Init picks the text once, with a switch over the
 * type set on the component.
 */
using UnityEngine;

public class GrowthTipDescPanel : MonoBehaviour
{
    public GrowthTipType TipType;
    public UILabel DescLabel;

    public void Init()
    {
        SetDescLabel();
    }

    private void SetDescLabel()
    {
        // A tip type with no case leaves the label text as it was.
        switch(TipType)
        {
            case GrowthTipType.EnhanceEquip:
                DescLabel.text = ConstString.UI_GrowthTipDesc_EquipEnhance;
                break;
            case GrowthTipType.EnhanceHero:
                DescLabel.text = ConstString.UI_GrowthTipDesc_HeroEnhance;
                break;
            case GrowthTipType.TranscendHero:
                DescLabel.text = ConstString.UI_GrowthTipDesc_HeroTranscend;
                break;
            case GrowthTipType.EvolveEquip:
                DescLabel.text = ConstString.UI_GrowthTipDesc_EquipCraft;
                break;
            case GrowthTipType.SkillUpHero:
                DescLabel.text = ConstString.UI_GrowthTipDesc_HeroSkillUp;
                break;
            case GrowthTipType.ModifyEquip:
                DescLabel.text = ConstString.UI_GrowthTipDesc_EquipModification;
                break;
        }
    }
}
