using Inn.Network.API.Definitions.Spec;
using UnityEngine;

/// <summary>
/// A spot of the exploration map: the area explored there and whether it is open to explore.
/// </summary>
public class UiExplorationRegionSpot : MonoBehaviour
{
    public enum State
    {
        Locked,
        Open,
        InExploration,
    }

    public ExplorationSpec targetSpec;
    public State currentState;

    /// <summary>
    /// Opens the exploration ready window of the spot's area.
    /// </summary>
    public void OnSpotClicked()
    {
        UiWinPopUpExplorationReady.Create(targetSpec, null);
    }
}
