using Assets._02.Scripts.GameRoom.GameRoomGuest;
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
    public HeroActionState ActionType = new HeroActionState();
    public HeroParameters Parameters;

    /// <summary>
    /// The game machine the hero plays on; null while the hero plays on none.
    /// </summary>
    public GameMachine UsingGameMachine { get; private set; }
    public HeroActor Actor;

    public HeroData(HeroInfo heroInfo)
    {
        this.InstanceID = heroInfo.InstanceID;
        this.UniqueName = heroInfo.UniqueName;
        this.CurrentLevel = heroInfo.CurrentLevel;
        this.ReinforceLevel = heroInfo.ReinfoceLevel;
        this.OwnerPartyID = heroInfo.OwnerPartyID;
        this.ExplorationPoint = heroInfo.ExplorationPoint;
        this.Parameters = new HeroParameters(this);
    }

    public void SetUsingGameMachine(GameMachine gameMachine)
    {
        this.UsingGameMachine = gameMachine;
    }

    public void ClearUsingGameMachine()
    {
        this.UsingGameMachine = null;
    }
}
