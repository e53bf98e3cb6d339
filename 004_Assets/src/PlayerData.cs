using Inn.Network.API.Definitions.PacketInfo;

/// <summary>
/// The logged-in player's data, as the game server returned it.
/// </summary>
public class PlayerData
{
    public AccountData AccountData = new AccountData();
    public HeroDataManager HeroManager = new HeroDataManager();
    public ItemInventoryData InventoryData = new ItemInventoryData();
    public LevelManager LevelManager = new LevelManager();
    public EventQuestDataManager EventQuestDataManager = new EventQuestDataManager();
    public DailyReceiptProductServiceManager DailyReceiptProductServiceManager;

    public void SetAccount(AccountInfo accountInfo)
    {
        this.AccountData.Set(accountInfo);
        this.HeroManager.Set(accountInfo.HeroInventory);
        this.InventoryData.Set(accountInfo.MiscItemInventory);
        this.LevelManager.Set(accountInfo.LevelInventory);
        this.EventQuestDataManager.LoadFromServer(accountInfo);
        this.DailyReceiptProductServiceManager = new DailyReceiptProductServiceManager(accountInfo);
    }
}
