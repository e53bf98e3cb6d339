using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The inn's game room (level GameRoom_01): its level decides how many game machines it holds.
/// </summary>
public class GameRoom_01_Actor
{
    public LevelInfo LvData;

    public GameRoom_01_Actor(LevelInfo lvData)
    {
        this.LvData = lvData;
    }
}
