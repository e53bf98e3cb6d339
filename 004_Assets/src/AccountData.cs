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
    public long AdventPoint;
    public int Stamina;

    public void Set(AccountInfo accountInfo)
    {
        this.UserName = accountInfo.name;
        this.UserID = accountInfo.userId;
        this.PrivateID = accountInfo.accountId;
        this.AdventPoint = accountInfo.adventpoint;
        this.Stamina = accountInfo.stamina;
        LanguageType accountLang;
        if (Enum.TryParse(accountInfo.language, out accountLang))
        {
            this.AccountLang = accountLang;
        }
    }
}
