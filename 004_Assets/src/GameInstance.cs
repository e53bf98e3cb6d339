using System.IO;
using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Base.Common.Constant;
using Inn.Client.Network;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Spec.Arcade;
using Inn.Network.API.Definitions.Types;
using UnityEngine;

/// <summary>
/// The game's one instance: the network, the spec tables, the player's data and the managers the
/// screens read.
/// </summary>
public class GameInstance : MonoBehaviour
{
    public static GameInstance Instance { get; private set; }

    public ClientSettings Settings { get; private set; }
    public InnAPI Network { get; private set; }
    public LanguageType Language = LanguageType.English;
    public PlayerData PlayerData = new PlayerData();
    public GlobalObjects GlobalObjects = new GlobalObjects();

    public ConstStringDataSpecManager ConstStringDataSpecManager { get; private set; }
    public TextureResourceAllocationPendingList TextureResourceAllocationPendingList = new TextureResourceAllocationPendingList();

    public ArcadeGuestSpecManager ArcadeGuestSpec { get; private set; }
    public GameMachineManager GameMachineManager { get; private set; }
    public RealTimeEventManager RealTimeEventManager { get; private set; }
    public GlobalEffectSoundManager GlobalEffectSoundManager { get; private set; }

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
        LegendaryTavernConstantsLoader.Load(new SpecLoader<LegendaryTavernConstantsSpec>(SharedConstants.SpecName_LegendaryTavernConstantsSpec));
        this.ArcadeGuestSpec = new ArcadeGuestSpecManager(new SpecLoader<ArcadeGuestSpec>(SharedConstants.SpecName_GameRoomGuestSpec));

        this.GameMachineManager = this.gameObject.AddComponent<GameMachineManager>();
        this.RealTimeEventManager = this.gameObject.AddComponent<RealTimeEventManager>();
        this.GlobalEffectSoundManager = this.gameObject.AddComponent<GlobalEffectSoundManager>();

        // The game's RawClient puts the server's address before each path itself.
        WebClient webClient = this.gameObject.AddComponent<WebClient>();
        webClient.ServerUrl = "";
        this.Network = new InnAPI(this.Settings.GameServerUrl, new VersionInfo(), webClient, this.DefaultFailover);
    }

    /// <summary>
    /// The back key's default action: closes the top window.
    /// </summary>
    public static void OnEscapeKeyPressed()
    {
        MainUiConnector.Instance.WindowStack.CloseTopWindow();
    }

    private FailoverActions DefaultFailover(ServerFailureType failureType)
    {
        UiWinSimpleNotification.CreateA1(ConstString.ServerResponseFailed + "\n" + failureType);
        return FailoverActions.NONE;
    }
}
