/*
 * Holds the one shared instance the rest of the game reaches through the static Instance: the
 * network and chat clients, the spec and language tables, the player's data and the managers built
 * on them. Awake publishes the instance, and Initialize must then be called once to fill it;
 * GameInitializer does both right after adding the component, then sets ResourceManager itself.
 * Initialize reads the settings first, because the language it picks decides how ConstString is
 * filled and what the language tables return later. RestartMainScene destroys every root object,
 * this one included, and a new GameInitializer builds a new instance that replaces Instance.
 */
using System.IO;
using Assets._02.Scripts.Chat;
using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Base.Common.Constant;
using Inn.Client.Network;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Spec.Arcade;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Battle.Stage;
using Inn.Network.API.Definitions.Types;
using UnityEngine;

/// <summary>
/// The game's one instance: the network, the spec tables, the player's data and the managers the
/// screens read.
/// </summary>
public class GameInstance : MonoBehaviour
{
    /// <summary>
    /// The broker's texts (request titles, clients and their words), a table like the string table.
    /// </summary>
    private const string MercenaryBrokerLangSpecName = "MercenaryBrokerLang_Data";

    // The language tables have no name in SharedConstants.
    private const string GuildReinforceLangSpecName = "GuildReinforceLang_Data";

    /// <summary>
    /// Set only in Awake, so each newly added GameInstance overwrites it; after a restart it points
    /// at the new object.
    /// </summary>
    public static GameInstance Instance { get; private set; }

    public ClientSettings Settings { get; private set; }
    public InnAPI Network { get; private set; }
    public Chat Chat { get; private set; }
    /// <summary>
    /// English until Initialize replaces it with the saved language setting.
    /// LangSpecManager.FindByName reads it on every lookup, so the language tables follow its
    /// current value.
    /// </summary>
    public LanguageType Language = LanguageType.English;
    /// <summary>
    /// Created with the component, before any login; GameInitializer fills it with SetAccount once
    /// the account is retrieved.
    /// </summary>
    public PlayerData PlayerData = new PlayerData();

    /// <summary>
    /// Created in Initialize. Its SettingHolder supplies the language, and GameInitializer later
    /// stores itself and the main UI connector here.
    /// </summary>
    public GlobalObjects GlobalObjects { get; private set; }
    public SoundControl SoundControl { get; private set; }
    public ConstStringDataSpecManager ConstStringDataSpecManager { get; private set; }
    public SwearFilter SwearFilter { get; private set; }
    public HeroSpecManager HeroSpec { get; private set; }
    public ItemGenSpecManager ItemGenSpec { get; private set; }
    public MercenaryBrokerSpecManager MercenaryBrokerSpec { get; private set; }
    public LangSpecManager MercenaryBrokerLang { get; private set; }
    public MercenaryBrokerManager MercenaryBrokerManager { get; private set; }
    public LangSpecManager GuildReinforceLang { get; private set; }
    public TextureResourceAllocationPendingList TextureResourceAllocationPendingList = new TextureResourceAllocationPendingList();
    public TextureResourceManager TextureResourceManager = new TextureResourceManager();
    public ExplorationManager ExplorationManager = new ExplorationManager();

    public ExplorationSpecManager ExplorationSpec { get; private set; }
    public ItemDropSetManager ItemDropSetManager { get; private set; }
    public PassiveSkillSpecManager PassiveSkillSpec { get; private set; }
    public LangSpecManager LocationNameLangSpec { get; private set; }
    public LangSpecManager ItemNameLangSpec { get; private set; }
    public LangSpecManager HeroNameLangSpec { get; private set; }
    public TextureResourceCacheRemoveReservationPool TextureResourceCacheRemoveReservationPool = new TextureResourceCacheRemoveReservationPool();

    /// <summary>
    /// The store's review build, which patches from the QA patch files.
    /// </summary>
    public bool IsAppleReview = false;

    /// <summary>
    /// The build target whose files the patch list's entries name.
    /// </summary>
    public string buildTargetName = "Android";

    /// <summary>
    /// The setter is public because GameInitializer assigns this after Initialize returns. It is
    /// null until then, so nothing in Initialize may use it.
    /// </summary>
    public ResourceManager ResourceManager { get; set; }
    public AtlasAssetSpecManager AtlasSpec { get; private set; }
    public AssetResourceLoader AssetResourceLoader = new AssetResourceLoader();
    public PrefabResourceManager PrefabResourceManager = new PrefabResourceManager();
    public MaterialResourceManager MaterialResourceManager = new MaterialResourceManager();
    public ItemIconTextureResourceManager ItemIconTextureResourceManager = new ItemIconTextureResourceManager();
    public SkillIconTextureResourceManager SkillIconTextureResourceManager = new SkillIconTextureResourceManager();

    public ArcadeGuestSpecManager ArcadeGuestSpec { get; private set; }
    public GameMachineManager GameMachineManager { get; private set; }
    public RealTimeEventManager RealTimeEventManager { get; private set; }
    public GlobalEffectSoundManager GlobalEffectSoundManager { get; private set; }

    public AdventSpecManager AdventSpecManager { get; private set; }
    public AdventDungeonStageSpecManager AdventDungeonStageSpec { get; private set; }
    public AdventQuestSpecManager AdventQuestSpecManager { get; private set; }
    public AdventRewardServerSpecManager AdventRewardSpecManager { get; private set; }
    public LangSpecManager AdventLang { get; private set; }
    public LangSpecManager StageNameAdventLangSpec { get; private set; }
    public LangSpecManager StageNameScenarioLangSpec { get; private set; }
    public ScenarioDungeonStageSpecManager ScenarioDungeonStageSpec { get; private set; }
    public StageClearInfoManager StageClearInfoManager = new StageClearInfoManager();
    public EventQuestSpecManager EventQuestSpecManager { get; private set; }
    public EventQuestManager EventQuestManager { get; private set; }

    public string LocalAccountAccessTokenSavePath
    {
        // Built anew on each read under Unity's persistent data path. GameInitializer checks
        // whether this file exists to choose between creating a guest account and logging in.
        get { return Path.Combine(Application.persistentDataPath, "LocalAccountAccessToken.txt"); }
    }

    private void Awake()
    {
        // Runs as soon as AddComponent adds the component, so Instance is already set when the
        // caller goes on to Initialize.
        Instance = this;
    }

    /// <summary>
    /// Reads the settings and the spec tables, fills ConstString and makes the game and chat servers'
    /// clients.
    /// </summary>
    public void Initialize()
    {
        // The settings load first because the game and chat server addresses used at the end of
        // this method come from them.
        this.Settings = ClientSettings.Load();
        // GlobalObjects must exist before the next step, which reads the language from its
        // SettingHolder.
        this.GlobalObjects = new GlobalObjects();
        this.SoundControl = new SoundControl();

        // The language chosen in the language setting takes effect from the start after the choice.
        this.Language = (LanguageType)this.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.Language);
        this.ConstStringDataSpecManager = new ConstStringDataSpecManager(new SpecLoader<ConstStringDataSpec>(SharedConstants.SpecName_ConstStringDataSpec_Data));
        // ConstString is filled only here, for the language just read, so this call must follow
        // the language step.
        this.ConstStringDataSpecManager.FillConstString(this.Language);
        this.SwearFilter = new SwearFilter(new SpecLoader<SwearWordSpec>(SharedConstants.SpecName_SwearWordSpec));
        this.ExplorationSpec = new ExplorationSpecManager(new SpecLoader<ExplorationSpec>(SharedConstants.SpecName_ExplorationSpec));
        this.ItemGenSpec = new ItemGenSpecManager(new SpecLoader<ItemGenBaseSpec>(SharedConstants.SpecName_ItemGenSpec_BaseItem));
        this.ItemDropSetManager = new ItemDropSetManager(new SpecLoader<ItemDropSetSpec>(SharedConstants.SpecName_DropSetSpec_Data));
        this.HeroSpec = new HeroSpecManager(new SpecLoader<HeroSpec>(SharedConstants.SpecName_HeroSpec));
        this.PassiveSkillSpec = new PassiveSkillSpecManager(new SpecLoader<PassiveSkillSpec>(SharedConstants.SpecName_PassiveSkillSpec));
        this.LocationNameLangSpec = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_LocationName"));
        this.ItemNameLangSpec = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_ItemName"));
        this.HeroNameLangSpec = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_HeroName"));
        LegendaryTavernConstantsLoader.Load(new SpecLoader<LegendaryTavernConstantsSpec>(SharedConstants.SpecName_LegendaryTavernConstantsSpec));
        this.ArcadeGuestSpec = new ArcadeGuestSpecManager(new SpecLoader<ArcadeGuestSpec>(SharedConstants.SpecName_GameRoomGuestSpec));

        // These three are components on this same object, so they share its lifetime and are
        // destroyed with it by RestartMainScene. The other managers are plain objects held only by
        // these properties.
        this.GameMachineManager = this.gameObject.AddComponent<GameMachineManager>();
        this.RealTimeEventManager = this.gameObject.AddComponent<RealTimeEventManager>();
        this.GlobalEffectSoundManager = this.gameObject.AddComponent<GlobalEffectSoundManager>();
        this.MercenaryBrokerSpec = new MercenaryBrokerSpecManager(new SpecLoader<MercenaryBrokerSpec>(SharedConstants.SpecName_MercenaryBrokerSpec));
        // The broker's own language table, loaded under the private spec name declared above.
        this.MercenaryBrokerLang = new LangSpecManager(new SpecLoader<ConstStringDataSpec>(MercenaryBrokerLangSpecName));

        // Starts empty. GameInitializer fills it with the account's broker data after login.
        this.MercenaryBrokerManager = new MercenaryBrokerManager();
        this.AdventSpecManager = new AdventSpecManager(new SpecLoader<AdventTimeSpec>(SharedConstants.SpecName_AdventTimeSpec), new SpecLoader<AdventSpec>(SharedConstants.SpecName_AdventSpec));
        this.AdventDungeonStageSpec = new AdventDungeonStageSpecManager(new SpecLoader<AdventDungeonStageSpec>(SharedConstants.SpecName_AdventDungeonStageSpec));
        this.AdventQuestSpecManager = new AdventQuestSpecManager(new SpecLoader<AdventQuestSpec>(SharedConstants.SpecName_AdventDungeonQuestSpec), new SpecLoader<AdventBaseQuestSpec>(SharedConstants.SpecName_AdventBaseQuestSpec), new SpecLoader<AdventRareQuestSpec>(SharedConstants.SpecName_AdventRareQuestSpec));
        this.AdventRewardSpecManager = new AdventRewardServerSpecManager(new SpecLoader<AdventRewardSpec>(SharedConstants.SpecName_AdventRewardSpec));
        this.AdventLang = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_Advent"));
        this.StageNameAdventLangSpec = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_StageNameAdvent"));
        this.StageNameScenarioLangSpec = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_StageNameScenario"));
        this.ScenarioDungeonStageSpec = new ScenarioDungeonStageSpecManager(new SpecLoader<ScenarioDungeonStageSpec>(SharedConstants.SpecName_StageSpec_Scenario));
        this.AtlasSpec = new AtlasAssetSpecManager(new SpecLoader<AtlasAssetSpec>(SharedConstants.SpecName_AtlasAssetSpec_Data));
        this.GuildReinforceLang = new LangSpecManager(new SpecLoader<ConstStringDataSpec>(GuildReinforceLangSpecName));

        // The game's RawClient puts the server's address before each path itself.
        WebClient webClient = this.gameObject.AddComponent<WebClient>();
        webClient.ServerUrl = "";
        // DefaultFailover is given to the client as its failover handler. It shows the failure and
        // returns NONE.
        this.Network = new InnAPI(this.Settings.GameServerUrl, new VersionInfo(), webClient, this.DefaultFailover);

        this.EventQuestSpecManager = new EventQuestSpecManager(new SpecLoader<EventQuestSpec>(SharedConstants.SpecName_EventQuestSpec));
        // Added after its spec table is loaded. GameInitializer calls its RefreshState only after
        // the assets have loaded.
        this.EventQuestManager = this.gameObject.AddComponent<EventQuestManager>();
        // The chat client passes bare paths, so its web clients put the chat server's address
        // before them; the long poll has a connection of its own.
        WebClient chatWebClient = this.gameObject.AddComponent<WebClient>();
        chatWebClient.ServerUrl = this.Settings.ChatServerUrl;
        WebClient chatLongPollingWebClient = this.gameObject.AddComponent<WebClient>();
        chatLongPollingWebClient.ServerUrl = this.Settings.ChatServerUrl;
        // Chat takes the ordinary client first and the long-polling client second.
        this.Chat = new Chat(chatWebClient, chatLongPollingWebClient);
    }

    /// <summary>
    /// Starts the main scene anew, as at launch: the scene's objects are destroyed and a new start
    /// object signs in again.
    /// </summary>
    public static void RestartMainScene()
    {
        // Only roots are destroyed, because destroying a root takes its children with it.
        foreach (GameObject sceneObject in FindObjectsOfType(typeof(GameObject)))
        {
            if (sceneObject.transform.parent == null)
            {
                // Unity's Destroy takes effect at the end of the frame, so these objects, Instance
                // included, stay usable until then.
                Destroy(sceneObject);
            }
        }
        // This object is created after the search, so it is not in the destroy list. Its Start
        // builds a new GameInstance and main UI and then logs in again.
        new GameObject("GameInitializer").AddComponent<GameInitializer>();
    }

    /// <summary>
    /// The back key's default action: closes the top window.
    /// </summary>
    public static void OnEscapeKeyPressed()
    {
        // Relies on MainUiConnector.Instance, which exists only after GameInitializer has
        // instantiated the main UI prefabs.
        MainUiConnector.Instance.WindowStack.CloseTopWindow();
    }

    /// <summary>
    /// A hero's name in the player's language, by its unique name; a hero the table lacks keeps
    /// its unique name.
    /// </summary>
    public string HeroName(string uniqueName)
    {
        // Two lookups with fallbacks. For "Knight", the hero spec's UiNameId is the key into the
        // hero name table. If no spec has that unique name, "Knight" itself becomes the key. If
        // the name table lacks the key, LangSpecManager returns the key, so "Knight" comes back.
        return this.HeroNameLangSpec.FindByName(this.HeroSpec.FindByName(uniqueName)?.UiNameId ?? uniqueName);
    }

    public static void TerminateApplication()
    {
        Application.Quit();
    }

    private FailoverActions DefaultFailover(ServerFailureType failureType)
    {
        // Shows the same notification as GameInitializer's login failure: the server-failure text,
        // then the failure type on its own line.
        UiWinSimpleNotification.CreateA1(ConstString.ServerResponseFailed + "\n" + failureType);
        return FailoverActions.NONE;
    }
}
