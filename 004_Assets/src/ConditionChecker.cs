using UnityEngine;

/// <summary>
/// Checks the conditions of an object before it goes on: each IConditionCheckable component of the
/// target in turn, stopping at the first that does not hold. When all hold, the target's
/// ConditionCheckSuccessHandler runs.
/// </summary>
public class ConditionChecker : MonoBehaviour
{
    public void CheckConditions(GameObject target)
    {
        foreach (IConditionCheckable checkable in target.GetComponents<IConditionCheckable>())
        {
            if (checkable.IsConditionMet() == false)
            {
                return;
            }
        }
        target.SendMessage("ConditionCheckSuccessHandler");
    }
}
