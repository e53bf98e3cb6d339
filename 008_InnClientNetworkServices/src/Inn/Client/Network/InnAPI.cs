/*
 * Builds one RawClient from the server address, version, web client and default failover. It then
 * builds each service object over that same RawClient, so every request from any service goes
 * through one shared client and its state. The services get nothing but that client. The
 * properties have private setters and are set only in the constructor, so after construction each
 * reference stays the same for the life of the InnAPI and callers may hold on to it.
 */
namespace Inn.Client.Network
{
    using Inn.Client.Network.RawClients;
    using Inn.Client.Network.Services;
    using Inn.Network.API.Definitions;
    using Inn.Network.API.Definitions.Network;

    /// <summary>
    /// The game server's client: one RawClient shared by every service.
    /// </summary>
    public class InnAPI
    {
        /// <summary>
        /// Holds the API key, the packet index, the headers and the loading events of the helper.
        /// </summary>
        public RawClient RawClient { get; private set; }

        /// <summary>
        /// Sixty-eight service properties, in alphabetical order. The constructor assigns them in
        /// the same order, one line each.
        /// </summary>
        public Account Account { get; private set; }
        public AdventDungeon AdventDungeon { get; private set; }
        public AdventQuest AdventQuest { get; private set; }
        public Alchemy Alchemy { get; private set; }
        /// <summary>
        /// A property is null only until the constructor reaches its line. A service added here
        /// without a matching constructor line stays null.
        /// </summary>
        public AppleReviewStatus AppleReviewStatus { get; private set; }
        public Arena Arena { get; private set; }
        public AttendCheck AttendCheck { get; private set; }
        public Auth Auth { get; private set; }
        public AutoEarning AutoEarning { get; private set; }
        public AutoSkill AutoSkill { get; private set; }
        public BedRoom BedRoom { get; private set; }
        public CashShop CashShop { get; private set; }
        public CollectEvent CollectEvent { get; private set; }
        public CompatibleVersion CompatibleVersion { get; private set; }
        public Coupon Coupon { get; private set; }
        public D1RetentionReward D1RetentionReward { get; private set; }
        public D5RetentionReward D5RetentionReward { get; private set; }
        public DataTransfer DataTransfer { get; private set; }
        public DungeonHeroDeath DungeonHeroDeath { get; private set; }
        public EventDungeon EventDungeon { get; private set; }
        public EventInfoRetrieve EventInfoRetrieve { get; private set; }
        public EventQuest EventQuest { get; private set; }
        public Exploration Exploration { get; private set; }
        /// <summary>
        /// Built the same way as the others. It takes no platform client of its own, only the
        /// shared RawClient.
        /// </summary>
        public FacebookFriend FacebookFriend { get; private set; }
        public Formation Formation { get; private set; }
        public Friend Friend { get; private set; }
        public GameRateRecord GameRateRecord { get; private set; }
        public GameRoom GameRoom { get; private set; }
        public GemGoldDetail GemGoldDetail { get; private set; }
        public GuerrillaDungeon GuerrillaDungeon { get; private set; }
        public Guild Guild { get; private set; }
        public GuildRaid GuildRaid { get; private set; }
        public GuildRaidDungeon GuildRaidDungeon { get; private set; }
        public GuildShop GuildShop { get; private set; }
        public Hero Hero { get; private set; }
        public HonorArena HonorArena { get; private set; }
        public HonorScenarioDungeon HonorScenarioDungeon { get; private set; }
        public HonorShop HonorShop { get; private set; }
        public Hotkey Hotkey { get; private set; }
        public InAppPurchase InAppPurchase { get; private set; }
        public Infinite Infinite { get; private set; }
        public InfiniteDungeon InfiniteDungeon { get; private set; }
        public InfiniteParty InfiniteParty { get; private set; }
        public InfiniteShop InfiniteShop { get; private set; }
        public InnCustomize InnCustomize { get; private set; }
        public Intro Intro { get; private set; }
        public Inventory Inventory { get; private set; }
        public Item Item { get; private set; }
        /// <summary>
        /// Built the same way as the others, over the same RawClient as every other service.
        /// </summary>
        public LogError LogError { get; private set; }
        public LuckyShop LuckyShop { get; private set; }
        public MailBox MailBox { get; private set; }
        public MainQuest MainQuest { get; private set; }
        public MaintenanceStatus MaintenanceStatus { get; private set; }
        public MercenaryBroker MercenaryBroker { get; private set; }
        public Party Party { get; private set; }
        public PubRequest PubRequest { get; private set; }
        public PurchaseLimitByAge PurchaseLimitByAge { get; private set; }
        public Quest Quest { get; private set; }
        public Restaurant Restaurant { get; private set; }
        public RetryDungeon RetryDungeon { get; private set; }
        public ScenarioDungeon ScenarioDungeon { get; private set; }
        public Stamina Stamina { get; private set; }
        public Store Store { get; private set; }
        public TouchEvent TouchEvent { get; private set; }
        public TrainingRoom TrainingRoom { get; private set; }
        public Tutorial Tutorial { get; private set; }
        /// <summary>
        /// Written as Services.Version to name the service type from Inn.Client.Network.Services.
        /// </summary>
        public Services.Version Version { get; private set; }
        public WeeklyDungeon WeeklyDungeon { get; private set; }

        /// <summary>
        /// The four arguments go only to RawClient. Any change to the server address or the
        /// failover therefore reaches every service through that one object.
        /// </summary>
        public InnAPI(string serverUrl, VersionInfo version, IWebClient webClient, FailoverDelegate defaultFailover)
        {
            // Must come first. Each service below is handed this RawClient, and before this line
            // the property is still null.
            RawClient = new RawClient(serverUrl, version, webClient, defaultFailover);

            // Each service gets the same RawClient instance; none of them creates its own client.
            Account = new Account(RawClient);
            AdventDungeon = new AdventDungeon(RawClient);
            AdventQuest = new AdventQuest(RawClient);
            Alchemy = new Alchemy(RawClient);
            AppleReviewStatus = new AppleReviewStatus(RawClient);
            Arena = new Arena(RawClient);
            AttendCheck = new AttendCheck(RawClient);
            Auth = new Auth(RawClient);
            AutoEarning = new AutoEarning(RawClient);
            AutoSkill = new AutoSkill(RawClient);
            BedRoom = new BedRoom(RawClient);
            CashShop = new CashShop(RawClient);
            CollectEvent = new CollectEvent(RawClient);
            CompatibleVersion = new CompatibleVersion(RawClient);
            Coupon = new Coupon(RawClient);
            D1RetentionReward = new D1RetentionReward(RawClient);
            D5RetentionReward = new D5RetentionReward(RawClient);
            DataTransfer = new DataTransfer(RawClient);
            DungeonHeroDeath = new DungeonHeroDeath(RawClient);
            EventDungeon = new EventDungeon(RawClient);
            EventInfoRetrieve = new EventInfoRetrieve(RawClient);
            EventQuest = new EventQuest(RawClient);
            Exploration = new Exploration(RawClient);
            FacebookFriend = new FacebookFriend(RawClient);
            Formation = new Formation(RawClient);
            Friend = new Friend(RawClient);
            GameRateRecord = new GameRateRecord(RawClient);
            GameRoom = new GameRoom(RawClient);
            GemGoldDetail = new GemGoldDetail(RawClient);
            GuerrillaDungeon = new GuerrillaDungeon(RawClient);
            Guild = new Guild(RawClient);
            GuildRaid = new GuildRaid(RawClient);
            GuildRaidDungeon = new GuildRaidDungeon(RawClient);
            GuildShop = new GuildShop(RawClient);
            Hero = new Hero(RawClient);
            HonorArena = new HonorArena(RawClient);
            HonorScenarioDungeon = new HonorScenarioDungeon(RawClient);
            HonorShop = new HonorShop(RawClient);
            Hotkey = new Hotkey(RawClient);
            InAppPurchase = new InAppPurchase(RawClient);
            Infinite = new Infinite(RawClient);
            InfiniteDungeon = new InfiniteDungeon(RawClient);
            InfiniteParty = new InfiniteParty(RawClient);
            InfiniteShop = new InfiniteShop(RawClient);
            InnCustomize = new InnCustomize(RawClient);
            Intro = new Intro(RawClient);
            Inventory = new Inventory(RawClient);
            Item = new Item(RawClient);
            LogError = new LogError(RawClient);
            LuckyShop = new LuckyShop(RawClient);
            MailBox = new MailBox(RawClient);
            MainQuest = new MainQuest(RawClient);
            MaintenanceStatus = new MaintenanceStatus(RawClient);
            MercenaryBroker = new MercenaryBroker(RawClient);
            Party = new Party(RawClient);
            PubRequest = new PubRequest(RawClient);
            PurchaseLimitByAge = new PurchaseLimitByAge(RawClient);
            Quest = new Quest(RawClient);
            Restaurant = new Restaurant(RawClient);
            RetryDungeon = new RetryDungeon(RawClient);
            ScenarioDungeon = new ScenarioDungeon(RawClient);
            Stamina = new Stamina(RawClient);
            Store = new Store(RawClient);
            TouchEvent = new TouchEvent(RawClient);
            TrainingRoom = new TrainingRoom(RawClient);
            Tutorial = new Tutorial(RawClient);
            // Qualified the same way as the property's type, so it builds the
            // Inn.Client.Network.Services type.
            Version = new Services.Version(RawClient);
            // The last service. A new service needs its own line here as well as a property above.
            WeeklyDungeon = new WeeklyDungeon(RawClient);
        }
    }
}
