using System.IO;
using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Base.Common.Constant;
using Inn.Client.Network;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Spec;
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

    public static GameInstance Instance { get; private set; }

    public ClientSettings Settings { get; private set; }
    public InnAPI Network { get; private set; }
    public LanguageType Language = LanguageType.English;
    public PlayerData PlayerData = new PlayerData();

    public ConstStringDataSpecManager ConstStringDataSpecManager { get; private set; }
    public MercenaryBrokerSpecManager MercenaryBrokerSpec { get; private set; }
    public LangSpecManager MercenaryBrokerLang { get; private set; }
    public MercenaryBrokerManager MercenaryBrokerManager { get; private set; }
    public RealTimeEventManager RealTimeEventManager { get; private set; }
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
    /// Reads the settings and the spec tables, fills ConstString and makes the game server's client.
    /// </summary>
    public void Initialize()
    {
        this.Settings = ClientSettings.Load();

        this.ConstStringDataSpecManager = new ConstStringDataSpecManager(new SpecLoader<ConstStringDataSpec>(SharedConstants.SpecName_ConstStringDataSpec_Data));
        this.ConstStringDataSpecManager.FillConstString(this.Language);
        this.MercenaryBrokerSpec = new MercenaryBrokerSpecManager(new SpecLoader<MercenaryBrokerSpec>(SharedConstants.SpecName_MercenaryBrokerSpec));
        this.MercenaryBrokerLang = new LangSpecManager(new SpecLoader<ConstStringDataSpec>(MercenaryBrokerLangSpecName), this.Language);

        this.MercenaryBrokerManager = new MercenaryBrokerManager();
        this.RealTimeEventManager = this.gameObject.AddComponent<RealTimeEventManager>();

        // The game's RawClient puts the server's address before each path itself.
        WebClient webClient = this.gameObject.AddComponent<WebClient>();
        webClient.ServerUrl = "";
        this.Network = new InnAPI(this.Settings.GameServerUrl, new VersionInfo(), webClient, this.DefaultFailover);
    }

    private FailoverActions DefaultFailover(ServerFailureType failureType)
    {
        UiWinSimpleNotification.CreateA1(ConstString.ServerResponseFailed + "\n" + failureType);
        return FailoverActions.NONE;
    }
}
