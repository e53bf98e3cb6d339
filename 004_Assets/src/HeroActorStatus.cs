/// <summary>
/// What a hero's actor is busy with.
/// </summary>
public class HeroActorStatus
{
    public bool IsDoingFusion;
}
