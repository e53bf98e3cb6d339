/*
 * One selectable entry in the tip list. It sets its name label from its tip type and shows or
 * clears a focus image. When clicked, it raises an event carrying its type. GrowthTipControl
 * subscribes to that event and calls the focus methods to keep a single item highlighted.
 */
using UnityEngine;
using System;

public class GrowthTipItem : MonoBehaviour
{
    public UILabel ItemNameLabel;
    public GameObject FocusImage;
    public GrowthTipType TipType;
    public event Action<GrowthTipType> OnItemClicked;

    public void Init()
    {
        SetTipItemNameLabel();
        // Starts unfocused, so no item looks selected until a click or a random pick.
        ClearFocusImage();
    }

    private void SetTipItemNameLabel()
    {
        // A tip type with no case leaves the name label unchanged.
        switch (TipType)
        {
            case GrowthTipType.EnhanceEquip:
                ItemNameLabel.text = ConstString.UI_GrowthTip_EquipEnhance;
                break;
            case GrowthTipType.EnhanceHero:
                ItemNameLabel.text = ConstString.UI_GrowthTip_HeroEnhance;
                break;
            case GrowthTipType.TranscendHero:
                ItemNameLabel.text = ConstString.UI_GrowthTip_HeroEvolution;
                break;
            case GrowthTipType.EvolveEquip:
                ItemNameLabel.text = ConstString.UI_GrowthTip_EquipCraft;
                break;
            case GrowthTipType.SkillUpHero:
                ItemNameLabel.text = ConstString.UI_GrowthTip_HeroSkillUp;
                break;
            case GrowthTipType.ModifyEquip:
                ItemNameLabel.text = ConstString.UI_GrowthTip_EquipModification;
                break;
        }
    }

    public void OnClickedSelf()
    {
        // Does nothing when no listener has subscribed, for example before the owner's Init has
        // run.
        if(OnItemClicked != null)
        {
            OnItemClicked(TipType);
        }
    }

    public void ShowFocusImage()
    {
        FocusImage.SetActive(true);
    }

    public void ClearFocusImage()
    {
        FocusImage.SetActive(false);
    }
}
