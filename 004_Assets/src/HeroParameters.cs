/// <summary>
/// A hero's working values as the inn's jobs read them.
/// </summary>
public class HeroParameters
{
    private HeroData hero;

    public HeroParameters(HeroData hero)
    {
        this.hero = hero;
    }

    /// <summary>
    /// The hero's exploration mastery point.
    /// </summary>
    public int ExplorationPoint()
    {
        return this.hero.ExplorationPoint;
    }
}
