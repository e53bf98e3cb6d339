using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The logged-in player's data, as the game server returned it.
/// </summary>
public class PlayerData
{
    public AccountData AccountData = new AccountData();
    public HeroDataManager HeroManager = new HeroDataManager();
    public ItemInventoryData InventoryData = new ItemInventoryData();
    public GuildDataManager GuildDataManager = new GuildDataManager();
    public ExplorationRegionDataManager ExplorationRegionDataManager = new ExplorationRegionDataManager();
    public EventQuestDataManager EventQuestDataManager = new EventQuestDataManager();

    public void SetAccount(AccountInfo accountInfo)
    {
        this.AccountData.Set(accountInfo);
        this.HeroManager.Set(accountInfo.HeroInventory);
        this.InventoryData.Set(accountInfo.MiscItemInventory);
        this.ExplorationRegionDataManager.LoadFromServer(accountInfo);
    }
}
