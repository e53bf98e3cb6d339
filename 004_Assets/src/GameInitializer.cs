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
/// first run, logs in with its access token and retrieves the account.
/// </summary>
public class GameInitializer : MonoBehaviour
{
    public static bool IsInitialized { get; private set; }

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
                IsInitialized = true;
            });
        }, this.OnLoginFailed);
    }

    private FailoverActions OnLoginFailed(ServerFailureType failureType)
    {
        UiWinSimpleNotification.CreateA1(ConstString.ServerResponseFailed + "\n" + failureType);
        return FailoverActions.NONE;
    }
}
