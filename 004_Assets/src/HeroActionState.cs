using System.Collections.Generic;

/// <summary>
/// The actions a hero is away on (HeroActionType), added when one starts and cleared when it ends.
/// </summary>
public class HeroActionState
{
    private HashSet<HeroActionType> actionTypes = new HashSet<HeroActionType>();

    public void AddActionType(HeroActionType actionType)
    {
        this.actionTypes.Add(actionType);
    }

    public void ClearActionType(HeroActionType actionType)
    {
        this.actionTypes.Remove(actionType);
    }
}
