using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The logged-in player's data, as the game server returned it.
/// </summary>
public class PlayerData
{
    public AccountData AccountData = new AccountData();
    public HeroDataManager HeroManager = new HeroDataManager();
    public ItemInventoryData InventoryData = new ItemInventoryData();
    public AdventQuestDataManager AdventQuestDataManager = new AdventQuestDataManager();
    public ExplorationRegionDataManager ExplorationRegionDataManager = new ExplorationRegionDataManager();
    public LevelManager LevelManager = new LevelManager();

    public void SetAccount(AccountInfo accountInfo)
    {
        this.AccountData.Set(accountInfo);
        this.HeroManager.Set(accountInfo.HeroInventory);
        this.InventoryData.Set(accountInfo.MiscItemInventory);
        this.AdventQuestDataManager.Set(accountInfo.AdventQuestInfo);
        this.ExplorationRegionDataManager.LoadFromServer(accountInfo);
    }
}
