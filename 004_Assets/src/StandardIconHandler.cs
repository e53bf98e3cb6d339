using Inn.Network.API.Definitions.ItemGen;
using UnityEngine;

/// <summary>
/// The standard icon of a hero or an item: its picture and a hero's level or an item's count over
/// the icon's base background.
/// </summary>
public class StandardIconHandler : MonoBehaviour
{
    public UISprite IconSprite;
    public UILabel LevelLabel;
    public MiscItemIconControl MiscItemIconControl;

    /// <summary>
    /// Shows only the base background, as an empty slot.
    /// </summary>
    public void ClearAndShowBaseBackgroundImage()
    {
        this.IconSprite.gameObject.SetActive(false);
        this.LevelLabel.gameObject.SetActive(false);
    }

    public void UpdateFrom(HeroData heroData)
    {
        this.IconSprite.spriteName = heroData.UniqueName;
        this.LevelLabel.text = "Lv." + heroData.CurrentLevel;
        this.IconSprite.gameObject.SetActive(true);
        this.LevelLabel.gameObject.SetActive(true);
    }

    /// <summary>
    /// Hides the picture and the labels, so the slot shows nothing.
    /// </summary>
    public void HideAllContentsToMakeInvisibleIcon()
    {
        this.IconSprite.gameObject.SetActive(false);
        this.LevelLabel.gameObject.SetActive(false);
        this.MiscItemIconControl.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows the item's picture and an empty count.
    /// </summary>
    public void UpdateFrom(ItemGenBaseSpec itemSpec)
    {
        this.IconSprite.spriteName = itemSpec.IconName;
        this.MiscItemIconControl.CountLabel.text = "";
        this.IconSprite.gameObject.SetActive(true);
        this.LevelLabel.gameObject.SetActive(false);
        this.MiscItemIconControl.gameObject.SetActive(true);
    }
}
