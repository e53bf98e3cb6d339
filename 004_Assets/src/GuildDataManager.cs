using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The player's guild as the game server last gave it; null when the player is in none.
/// </summary>
public class GuildDataManager
{
    public GuildInfo Info;

    /// <summary>
    /// -1 when the player is in no guild.
    /// </summary>
    public long GuildID
    {
        get { return this.Info == null ? -1 : this.Info.ID; }
    }
}
