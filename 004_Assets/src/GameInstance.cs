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

    public GlobalObjects GlobalObjects { get; private set; }
    public SoundControl SoundControl { get; private set; }
    public ConstStringDataSpecManager ConstStringDataSpecManager { get; private set; }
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
        this.GlobalObjects = new GlobalObjects();
        this.SoundControl = new SoundControl();

        // The language chosen in the language setting takes effect from the start after the choice.
        this.Language = (LanguageType)this.GlobalObjects.SettingHolder.GetSettingValue(SettingDataLocalStorage.SettingTypes.Language);
        this.ConstStringDataSpecManager = new ConstStringDataSpecManager(new SpecLoader<ConstStringDataSpec>(SharedConstants.SpecName_ConstStringDataSpec_Data));
        this.ConstStringDataSpecManager.FillConstString(this.Language);

        // The game's RawClient puts the server's address before each path itself.
        WebClient webClient = this.gameObject.AddComponent<WebClient>();
        webClient.ServerUrl = "";
        this.Network = new InnAPI(this.Settings.GameServerUrl, new VersionInfo(), webClient, this.DefaultFailover);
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
