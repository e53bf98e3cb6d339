/// <summary>
/// What a hero is away doing; a hero can be doing several at once.
/// </summary>
public enum HeroActionType
{
    Exploration,
}
