using UnityEngine;

/// <summary>
/// The standard icon of a hero: its picture and level over the icon's base background.
/// </summary>
public class StandardIconHandler : MonoBehaviour
{
    public UISprite IconSprite;
    public UILabel LevelLabel;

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
}
