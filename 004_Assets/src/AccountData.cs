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
    public long GemCount;
    public long ChargedGemCount;
    public long GoldCount;
    public long ChargedGoldCount;
    public bool IsExplorationTutoCleared;
    public EventInfo EventInfo;

    public void Set(AccountInfo accountInfo)
    {
        this.UserName = accountInfo.name;
        this.UserID = accountInfo.userId;
        this.PrivateID = accountInfo.accountId;
        this.GemCount = accountInfo.gem;
        this.ChargedGemCount = accountInfo.paidgem;
        this.GoldCount = accountInfo.gold;
        this.ChargedGoldCount = accountInfo.paidgold;
        this.IsExplorationTutoCleared = accountInfo.IsExplorationTutoCleared;
        LanguageType accountLang;
        if (Enum.TryParse(accountInfo.language, out accountLang))
        {
            this.AccountLang = accountLang;
        }
        this.EventInfo = accountInfo.EventInfo;
    }
}
