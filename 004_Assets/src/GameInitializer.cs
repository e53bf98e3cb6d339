using System;
using System.Collections;
using System.IO;
using Inn.Base.Common.Constant;
using Inn.Client.Network;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;
using UnityEngine;

/// <summary>
/// The start: builds GameInstance and the main screen's UI, creates this device's account on the
/// first run, logs in with its access token, retrieves the account, then patches the asset bundles
/// and loads the atlases from them under the loading screen.
/// </summary>
public class GameInitializer : MonoBehaviour
{
    public static bool IsInitialized { get; private set; }

    public event Action OnLoadingScreenClosed;

    /// <summary>
    /// The main scene's UI roots.
    /// </summary>
    private static readonly string[] MainScenePrefabs = { "UI2/MainUi", "UI2/MenuPanel", "UI2/MainTopPanel" };

    private void Start()
    {
        IsInitialized = false;

        GameInstance gameInstance = new GameObject("GameInstance").AddComponent<GameInstance>();
        gameInstance.gameObject.AddComponent<ExternalInputController>();
        foreach (string prefabPath in MainScenePrefabs)
        {
            Instantiate(Resources.Load(prefabPath));
        }
        gameInstance.Initialize();
        gameInstance.GlobalObjects.GameInitializer = this;
        gameInstance.GlobalObjects.MainUiConnector = MainUiConnector.Instance;
        // The patcher and asset loader, with the title screen and its patch progress bar.
        gameInstance.ResourceManager = Instantiate(Resources.Load<ResourceManager>("ResourceManager"));

        this.Login();
    }

    private void Login()
    {
        GameInstance gameInstance = GameInstance.Instance;
        InnAPI network = gameInstance.Network;

        if (File.Exists(gameInstance.LocalAccountAccessTokenSavePath) == false)
        {
            string newAccessToken = LocalAccountAPI.GenAccessToken(true);
            CreateAccountRequestInfo createRequest = new CreateAccountRequestInfo
            {
                UserName = ConstString.Guest + newAccessToken.Substring(newAccessToken.Length - 6),
                AccessToken = newAccessToken,
                PlatformType = PlatformTypes.DEV,
                DevicePlatformType = PlatformTypes.DEV,
                LanguageType = gameInstance.Language,
            };
            network.Account.Create(createRequest, delegate ()
            {
                LocalAccountAPI.SaveAccessToken(newAccessToken);
                this.Login();
            }, this.OnLoginFailed);
            return;
        }

        LoginRequestInfo loginRequest = new LoginRequestInfo
        {
            AccessToken = LocalAccountAPI.GenAccessToken(true),
            LoginPlatformType = PlatformTypes.DEV,
            DevicePlatformType = PlatformTypes.DEV,
            LanguageType = gameInstance.Language,
        };
        network.Auth.Login(loginRequest, delegate (AuthLoginToClient loginInfo)
        {
            network.Account.Retrieve(delegate (AccountInfo accountInfo)
            {
                gameInstance.PlayerData.SetAccount(accountInfo);
                foreach (LevelInfo levelInfo in accountInfo.LevelInventory.Values)
                {
                    if (levelInfo.SpecName == SharedConstants.LevelName_GameRoom)
                    {
                        gameInstance.GameMachineManager.FirstAddGameMachine(new GameRoom_01_Actor(levelInfo));
                    }
                }
                gameInstance.GameMachineManager.LoadFromServer(accountInfo);
                MenuItemNewIconControlProcedure.UpdateGameRoomGuest();
                gameInstance.MercenaryBrokerManager.Set(accountInfo.MercenaryBroker);
                gameInstance.StageClearInfoManager.Set(accountInfo);
                this.StartCoroutine(this.LoadAssets());
            });
        }, this.OnLoginFailed);
    }

    /// <summary>
    /// The patch first: what the rest loads comes from the bundles it downloads. A patch that fails
    /// never tells it is done, so the start stops there.
    /// </summary>
    private IEnumerator LoadAssets()
    {
        ResourceManager resourceManager = GameInstance.Instance.ResourceManager;
        resourceManager.StartCoroutine(resourceManager.LoadAssetsFromPatchServer());
        while (resourceManager.LoadPatchDone == false)
        {
            yield return null;
        }
        yield return resourceManager.StartCoroutine(resourceManager.AtlasLoader.LoadAtlasAssetsCoroutine());

        MainUiConnector.Instance.LoadingScreen.gameObject.SetActive(false);
        IsInitialized = true;
        if (this.OnLoadingScreenClosed != null)
        {
            this.OnLoadingScreenClosed();
        }
        // The event quest's dialog and icon, now that the account and assets are loaded.
        GameInstance.Instance.EventQuestManager.RefreshState();
        // The game room's daily reset, which then registers itself for the next day.
        GameInstance.Instance.RealTimeEventManager.RegisterInstantEvent(
            GameInstance.Instance.PlayerData.AccountData.GameRoomGuestInitTime,
            UiGameRoomGuest.GameMachinePlaycntAndRecommendConditionInitialization);
    }

    private FailoverActions OnLoginFailed(ServerFailureType failureType)
    {
        UiWinSimpleNotification.CreateA1(ConstString.ServerResponseFailed + "\n" + failureType);
        return FailoverActions.NONE;
    }
}
