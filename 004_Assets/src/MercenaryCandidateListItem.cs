/// <summary>
/// One hero in the broker trade window's candidate list; a tap chooses it.
/// </summary>
public class MercenaryCandidateListItem : BaseListItem
{
    public UILabel NameLabel;
    public UILabel LevelLabel;

    private HeroData hero;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);

        hero = (HeroData)obj;
        NameLabel.text = GameInstance.Instance.HeroName(hero.UniqueName);
        LevelLabel.text = string.Format(ConstString.UI_LevelFormat, hero.CurrentLevel);
    }

    public void OnClicked()
    {
        MainUiConnector.Instance.WindowStack.FindWindow<UiWinMercenaryTrade>().SelectHero(hero);
    }
}
