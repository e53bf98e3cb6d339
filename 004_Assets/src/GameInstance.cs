using System.IO;
using Assets._02.Scripts.Chat;
using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Base.Common.Constant;
using Inn.Client.Network;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;
using UnityEngine;

/// <summary>
/// The game's one instance: the network, the spec tables, the player's data and the managers the
/// screens read.
/// </summary>
public class GameInstance : MonoBehaviour
{
    public static GameInstance Instance { get; private set; }

    // The language tables have no name in SharedConstants.
    private const string ItemNameLangSpecName = "ItemNameLang_Data";
    private const string GuildReinforceLangSpecName = "GuildReinforceLang_Data";

    public ClientSettings Settings { get; private set; }
    public InnAPI Network { get; private set; }
    public Chat Chat { get; private set; }
    public LanguageType Language = LanguageType.English;
    public PlayerData PlayerData = new PlayerData();

    public GlobalObjects GlobalObjects { get; private set; }
    public SoundControl SoundControl { get; private set; }
    public ConstStringDataSpecManager ConstStringDataSpecManager { get; private set; }
    public SwearFilter SwearFilter { get; private set; }
    public HeroSpecManager HeroSpec { get; private set; }
    public ItemGenSpecManager ItemGenSpec { get; private set; }
    public ItemNameLangSpecManager ItemNameLangSpec { get; private set; }
    public ConstStringDataSpecManager GuildReinforceLang { get; private set; }
    public TextureResourceAllocationPendingList TextureResourceAllocationPendingList = new TextureResourceAllocationPendingList();

    public string LocalAccountAccessTokenSavePath
    {
        get { return Path.Combine(Application.persistentDataPath, "LocalAccountAccessToken.txt"); }
    }

    private void Awake()
    {
        Instance = this;
    }

    /// <summary>
    /// Reads the settings and the spec tables, fills ConstString and makes the game and chat servers'
    /// clients.
    /// </summary>
    public void Initialize()
    {
        this.Settings = ClientSettings.Load();
        this.GlobalObjects = new GlobalObjects();
        this.SoundControl = new SoundControl();

        // The language chosen in the language setting takes effect from the start after the choice.
        this.Language = (LanguageType)this.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.Language);
        this.ConstStringDataSpecManager = new ConstStringDataSpecManager(new SpecLoader<ConstStringDataSpec>(SharedConstants.SpecName_ConstStringDataSpec_Data));
        this.ConstStringDataSpecManager.FillConstString(this.Language);
        this.SwearFilter = new SwearFilter(new SpecLoader<SwearWordSpec>(SharedConstants.SpecName_SwearWordSpec));
        this.HeroSpec = new HeroSpecManager(new SpecLoader<HeroSpec>(SharedConstants.SpecName_HeroSpec));
        this.ItemGenSpec = new ItemGenSpecManager(new SpecLoader<ItemGenBaseSpec>(SharedConstants.SpecName_ItemGenSpec_BaseItem));
        this.ItemNameLangSpec = new ItemNameLangSpecManager(new SpecLoader<ConstStringDataSpec>(ItemNameLangSpecName));
        this.GuildReinforceLang = new ConstStringDataSpecManager(new SpecLoader<ConstStringDataSpec>(GuildReinforceLangSpecName));

        // The game's RawClient puts the server's address before each path itself.
        WebClient webClient = this.gameObject.AddComponent<WebClient>();
        webClient.ServerUrl = "";
        this.Network = new InnAPI(this.Settings.GameServerUrl, new VersionInfo(), webClient, this.DefaultFailover);

        // The chat client passes bare paths, so its web clients put the chat server's address
        // before them; the long poll has a connection of its own.
        WebClient chatWebClient = this.gameObject.AddComponent<WebClient>();
        chatWebClient.ServerUrl = this.Settings.ChatServerUrl;
        WebClient chatLongPollingWebClient = this.gameObject.AddComponent<WebClient>();
        chatLongPollingWebClient.ServerUrl = this.Settings.ChatServerUrl;
        this.Chat = new Chat(chatWebClient, chatLongPollingWebClient);
    }

    /// <summary>
    /// Starts the main scene anew, as at launch: the scene's objects are destroyed and a new start
    /// object signs in again.
    /// </summary>
    public static void RestartMainScene()
    {
        foreach (GameObject sceneObject in FindObjectsOfType(typeof(GameObject)))
        {
            if (sceneObject.transform.parent == null)
            {
                Destroy(sceneObject);
            }
        }
        new GameObject("GameInitializer").AddComponent<GameInitializer>();
    }

    private FailoverActions DefaultFailover(ServerFailureType failureType)
    {
        UiWinSimpleNotification.CreateA1(ConstString.ServerResponseFailed + "\n" + failureType);
        return FailoverActions.NONE;
    }
}
