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

    public ConstStringDataSpecManager ConstStringDataSpecManager { get; private set; }
    public TextureResourceAllocationPendingList TextureResourceAllocationPendingList = new TextureResourceAllocationPendingList();

    public ItemGenSpecManager ItemGenSpec { get; private set; }
    public ItemDropSetManager ItemDropSetManager { get; private set; }
    public AdventSpecManager AdventSpecManager { get; private set; }
    public AdventDungeonStageSpecManager AdventDungeonStageSpec { get; private set; }
    public AdventQuestSpecManager AdventQuestSpecManager { get; private set; }
    public AdventRewardServerSpecManager AdventRewardSpecManager { get; private set; }
    public LangSpecManager AdventLang { get; private set; }
    public LangSpecManager LocationNameLangSpec { get; private set; }
    public LangSpecManager StageNameAdventLangSpec { get; private set; }
    public LangSpecManager StageNameScenarioLangSpec { get; private set; }
    public ExplorationSpecManager ExplorationSpec { get; private set; }
    public ScenarioDungeonStageSpecManager ScenarioDungeonStageSpec { get; private set; }
    public StageClearInfoManager StageClearInfoManager = new StageClearInfoManager();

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
        this.ItemGenSpec = new ItemGenSpecManager(new SpecLoader<ItemGenBaseSpec>(SharedConstants.SpecName_ItemGenSpec_BaseItem));
        this.ItemDropSetManager = new ItemDropSetManager(new SpecLoader<ItemDropSetSpec>(SharedConstants.SpecName_DropSetSpec_Data));
        this.AdventSpecManager = new AdventSpecManager(new SpecLoader<AdventTimeSpec>(SharedConstants.SpecName_AdventTimeSpec), new SpecLoader<AdventSpec>(SharedConstants.SpecName_AdventSpec));
        this.AdventDungeonStageSpec = new AdventDungeonStageSpecManager(new SpecLoader<AdventDungeonStageSpec>(SharedConstants.SpecName_AdventDungeonStageSpec));
        this.AdventQuestSpecManager = new AdventQuestSpecManager(new SpecLoader<AdventQuestSpec>(SharedConstants.SpecName_AdventDungeonQuestSpec), new SpecLoader<AdventBaseQuestSpec>(SharedConstants.SpecName_AdventBaseQuestSpec), new SpecLoader<AdventRareQuestSpec>(SharedConstants.SpecName_AdventRareQuestSpec));
        this.AdventRewardSpecManager = new AdventRewardServerSpecManager(new SpecLoader<AdventRewardSpec>(SharedConstants.SpecName_AdventRewardSpec));
        this.AdventLang = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_Advent"), this.Language);
        this.LocationNameLangSpec = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_LocationName"), this.Language);
        this.StageNameAdventLangSpec = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_StageNameAdvent"), this.Language);
        this.StageNameScenarioLangSpec = new LangSpecManager(new SpecLoader<ConstStringDataSpec>("LangSpec_StageNameScenario"), this.Language);
        this.ExplorationSpec = new ExplorationSpecManager(new SpecLoader<ExplorationSpec>(SharedConstants.SpecName_ExplorationSpec));
        this.ScenarioDungeonStageSpec = new ScenarioDungeonStageSpecManager(new SpecLoader<ScenarioDungeonStageSpec>(SharedConstants.SpecName_StageSpec_Scenario));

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
