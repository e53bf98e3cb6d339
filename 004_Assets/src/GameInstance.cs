using System.IO;
using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Base.Common.Constant;
using Inn.Client.Network;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.ItemGen;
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
    public static GameInstance Instance { get; private set; }

    public ClientSettings Settings { get; private set; }
    public InnAPI Network { get; private set; }
    public LanguageType Language = LanguageType.English;
    public PlayerData PlayerData = new PlayerData();
    public GlobalObjects GlobalObjects = new GlobalObjects();

    public ConstStringDataSpecManager ConstStringDataSpecManager { get; private set; }
    public TextureResourceAllocationPendingList TextureResourceAllocationPendingList = new TextureResourceAllocationPendingList();
    public EventQuestSpecManager EventQuestSpecManager { get; private set; }
    public ScenarioDungeonStageSpecManager ScenarioDungeonStageSpec { get; private set; }
    public ItemGenSpecManager ItemGenSpec { get; private set; }
    public StageClearInfoManager StageClearInfoManager = new StageClearInfoManager();
    public RealTimeEventManager RealTimeEventManager { get; private set; }
    public EventQuestManager EventQuestManager { get; private set; }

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

        // The game's RawClient puts the server's address before each path itself.
        WebClient webClient = this.gameObject.AddComponent<WebClient>();
        webClient.ServerUrl = "";
        this.Network = new InnAPI(this.Settings.GameServerUrl, new VersionInfo(), webClient, this.DefaultFailover);

        this.EventQuestSpecManager = new EventQuestSpecManager(new SpecLoader<EventQuestSpec>(SharedConstants.SpecName_EventQuestSpec));
        this.ScenarioDungeonStageSpec = new ScenarioDungeonStageSpecManager(new SpecLoader<ScenarioDungeonStageSpec>(SharedConstants.SpecName_StageSpec_Scenario));
        this.ItemGenSpec = new ItemGenSpecManager(new SpecLoader<ItemGenBaseSpec>(SharedConstants.SpecName_ItemGenSpec_BaseItem));
        this.RealTimeEventManager = this.gameObject.AddComponent<RealTimeEventManager>();
        this.EventQuestManager = this.gameObject.AddComponent<EventQuestManager>();
    }

    private FailoverActions DefaultFailover(ServerFailureType failureType)
    {
        UiWinSimpleNotification.CreateA1(ConstString.ServerResponseFailed + "\n" + failureType);
        return FailoverActions.NONE;
    }
}
