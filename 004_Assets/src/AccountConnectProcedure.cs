using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// Links the account to a signed-in platform account, so the game signs in through it from then on.
/// </summary>
public static class AccountConnectProcedure
{
    /// <param name="linkInfo">"Platform:id" of the platform account (not needed for the link itself)</param>
    /// <param name="accountTypeText">the connect button's text (the platform's name)</param>
    public static void AccountConnect(string linkInfo, string accountTypeText, AccountLinkRequestInfo requestInfo, SettingDataLocalStorage.LoginType loginType)
    {
        GameInstance.Instance.Network.Account.LinkAccount(requestInfo, delegate ()
        {
            GameInstance.Instance.GlobalObjects.SettingHolder.SetSettingValue(SettingDataLocalStorage.SettingTypes.LoginType, (long)loginType);
            UiWinSimpleNotification.CreateA1(accountTypeText + "\n" + ConstString.UI_AccountConnectComplete);
        }, delegate (ServerFailureType failureType)
        {
            UiWinSimpleNotification.CreateA1(ConstString.UI_AccountLinkFailed);
            return FailoverActions.NONE;
        });
    }
}
