/*
 * Holds the logged-in player's data across per-area managers, which SetAccount fills from one
 * AccountInfo sent by the server. Most managers are made once and refilled in place, while
 * MainQuestInfo takes the server's object itself and the daily receipt manager is built anew.
 */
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
    public MainQuestInfo MainQuestInfo;
    public AdventQuestDataManager AdventQuestDataManager = new AdventQuestDataManager();
    public LevelManager LevelManager = new LevelManager();
    /// <summary>
    /// Null until SetAccount runs.
    /// </summary>
    public DailyReceiptProductServiceManager DailyReceiptProductServiceManager;

    public void SetAccount(AccountInfo accountInfo)
    {
        this.AccountData.Set(accountInfo);
        this.HeroManager.Set(accountInfo.HeroInventory);
        this.InventoryData.Set(accountInfo.MiscItemInventory);
        this.ExplorationRegionDataManager.LoadFromServer(accountInfo);
        // MainQuestProcedure counts progress on this very object, and treats null as no current
        // quest.
        this.MainQuestInfo = accountInfo.MainQuestInfo;
        this.AdventQuestDataManager.Set(accountInfo.AdventQuestInfo);
        this.LevelManager.Set(accountInfo.LevelInventory);
        this.EventQuestDataManager.LoadFromServer(accountInfo);
        this.DailyReceiptProductServiceManager = new DailyReceiptProductServiceManager(accountInfo);
    }
}
