using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// One of the player's heroes, as the account's hero inventory holds it.
/// </summary>
public class HeroData
{
    public long InstanceID;
    public string UniqueName;
    public int CurrentLevel;
    public int ReinforceLevel;
    public long OwnerPartyID;
    public int ExplorationPoint;
    public HeroActor Actor;

    public HeroData(HeroInfo heroInfo)
    {
        this.InstanceID = heroInfo.InstanceID;
        this.UniqueName = heroInfo.UniqueName;
        this.CurrentLevel = heroInfo.CurrentLevel;
        this.ReinforceLevel = heroInfo.ReinfoceLevel;
        this.OwnerPartyID = heroInfo.OwnerPartyID;
        this.ExplorationPoint = heroInfo.ExplorationPoint;
    }
}
