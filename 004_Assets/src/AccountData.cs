using System;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

/// <summary>
/// The account's own values from the game server's AccountInfo.
/// </summary>
public class AccountData
{
    public string UserName;
    public long UserID;
    public string PrivateID;
    public LanguageType AccountLang;
    public EventInfo EventInfo;

    public void Set(AccountInfo accountInfo)
    {
        this.UserName = accountInfo.name;
        this.UserID = accountInfo.userId;
        this.PrivateID = accountInfo.accountId;
        LanguageType accountLang;
        if (Enum.TryParse(accountInfo.language, out accountLang))
        {
            this.AccountLang = accountLang;
        }
        this.EventInfo = accountInfo.EventInfo;
    }
}
