using UnityEngine;

/// <summary>
/// The part of a standard icon that shows an amount of something that is not an item: gems, gold or
/// friendship points.
/// </summary>
public class OtherItemIconControl : MonoBehaviour
{
    public UISprite IconSprite;
    public UILabel CountLabel;

    public void UpdateFromGem(int count)
    {
        Show("Icon_Gem", count);
    }

    public void UpdateFromGold(int count)
    {
        Show("Icon_Gold", count);
    }

    public void UpdateFromFriendshipPoint(int count)
    {
        Show("Icon_FriendshipPoint", count);
    }

    private void Show(string spriteName, int count)
    {
        IconSprite.spriteName = spriteName;
        CountLabel.text = count.ToString();
    }
}
