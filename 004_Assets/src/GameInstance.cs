using System.IO;
using Assets._10.Shared.Scripts.Spec.SpecLoader;
using Inn.Base.Common.Constant;
using Inn.Client.Network;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions;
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
    public TextureResourceCacheRemoveReservationPool TextureResourceCacheRemoveReservationPool = new TextureResourceCacheRemoveReservationPool();

    /// <summary>
    /// The store's review build, which patches from the QA patch files.
    /// </summary>
    public bool IsAppleReview = false;

    /// <summary>
    /// The build target whose files the patch list's entries name.
    /// </summary>
    public string buildTargetName = "Android";

    public ResourceManager ResourceManager { get; private set; }
    public AtlasAssetSpecManager AtlasSpec { get; private set; }
    public AssetResourceLoader AssetResourceLoader = new AssetResourceLoader();
    public PrefabResourceManager PrefabResourceManager = new PrefabResourceManager();
    public MaterialResourceManager MaterialResourceManager = new MaterialResourceManager();
    public ItemIconTextureResourceManager ItemIconTextureResourceManager = new ItemIconTextureResourceManager();
    public SkillIconTextureResourceManager SkillIconTextureResourceManager = new SkillIconTextureResourceManager();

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
        this.AtlasSpec = new AtlasAssetSpecManager(new SpecLoader<AtlasAssetSpec>(SharedConstants.SpecName_AtlasAssetSpec_Data));

        // The patcher and asset loader, with the title screen and its patch progress bar.
        this.ResourceManager = Instantiate(Resources.Load<ResourceManager>("ResourceManager"));

        // The game's RawClient puts the server's address before each path itself.
        WebClient webClient = this.gameObject.AddComponent<WebClient>();
        webClient.ServerUrl = "";
        this.Network = new InnAPI(this.Settings.GameServerUrl, new VersionInfo(), webClient, this.DefaultFailover);
    }

    public static void TerminateApplication()
    {
        Application.Quit();
    }

    private FailoverActions DefaultFailover(ServerFailureType failureType)
    {
        UiWinSimpleNotification.CreateA1(ConstString.ServerResponseFailed + "\n" + failureType);
        return FailoverActions.NONE;
    }
}
