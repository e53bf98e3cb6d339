/// <summary>
/// Stops signing in through the platform account: the game signs in with the device's own account
/// again after a restart.
/// </summary>
public static class AccountDisconnectProcedure
{
    /// <param name="accountTypeText">the connect button's text (the platform's name)</param>
    public static void DisconnectSNSAndLoginLocally(string accountTypeText)
    {
        UiWinSimpleConfirm.CreateB1(accountTypeText + "\n" + ConstString.UI_AccountDisconnectWarning, delegate ()
        {
            GameInstance.Instance.GlobalObjects.SettingHolder.SetSettingValue(SettingDataLocalStorage.SettingTypes.LoginType, (long)SettingDataLocalStorage.LoginType.Local);
            UiWinSimpleNotification.CreateA1(ConstString.UI_AccountDisconnectComplete, GameInstance.RestartMainScene);
        });
    }
}
