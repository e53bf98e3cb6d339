using System.Collections;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// Runs the parties sent exploring: from the start the server accepted until the result window.
/// </summary>
public class ExplorationManager
{
    /// <summary>
    /// The party power an area asks for: the fixed tutorial value until the exploration tutorial is
    /// cleared, the area's own value after it.
    /// </summary>
    public int RequireExplorationPoint(int explorationPoint)
    {
        if (!GameInstance.Instance.PlayerData.AccountData.IsExplorationTutoCleared)
        {
            return UiWinPopUpExplorationReady.MinPowerValueForTutorial;
        }
        return explorationPoint;
    }

    /// <summary>
    /// Pays the gold and marks the party as away, runs pushParty (may be null), waits until the
    /// exploration's end time, then finishes it on the server and shows the result.
    /// </summary>
    public IEnumerator StartExploration(ExplorationInfo info, IEnumerator pushParty)
    {
        PlayerData playerData = GameInstance.Instance.PlayerData;
        playerData.AccountData.GoldCount -= info.UsedGold;
        foreach (long heroId in info.PartyMembers)
        {
            HeroData hero = playerData.HeroManager.FindById(heroId);
            hero.OwnerPartyID = info.InstanceID;
            hero.ActionType.AddActionType(HeroActionType.Exploration);
        }

        if (pushParty != null)
        {
            yield return GameInstance.Instance.StartCoroutine(pushParty);
        }

        while (UTCDateTime.Now.CompareTo(info.EndTime) < 0)
        {
            yield return null;
        }

        FinishExplorationRequestInfo request = new FinishExplorationRequestInfo();
        request.ExplorationId = info.InstanceID;
        GameInstance.Instance.Network.Exploration.Finish(request, (result) =>
        {
            UiWinPopUpExplorationResult.Create(result, GameInstance.Instance.ExplorationSpec.GetSpec(info.ExplorationIndex),
                info.PartyMembers, ReturnParty(), pushParty);
        });
    }

    /// <summary>
    /// The party's way home on the exploration map; the result window has already freed the
    /// heroes, and no map is shown here, so it has no steps.
    /// </summary>
    private IEnumerator ReturnParty()
    {
        yield break;
    }
}
