/// <summary>
/// A component whose condition a ConditionChecker checks: false when it does not hold, after
/// telling the player why.
/// </summary>
public interface IConditionCheckable
{
    bool IsConditionMet();
}
