using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The logged-in player's data, as the game server returned it.
/// </summary>
public class PlayerData
{
    public AccountData AccountData = new AccountData();

    public void SetAccount(AccountInfo accountInfo)
    {
        this.AccountData.Set(accountInfo);
    }
}
