using System;
using System.Collections.Generic;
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
    public List<string> ClearedScenarioDungeonStageNames = new List<string>();

    public void Set(AccountInfo accountInfo)
    {
        this.UserName = accountInfo.name;
        this.UserID = accountInfo.userId;
        this.PrivateID = accountInfo.accountId;
        this.ClearedScenarioDungeonStageNames = accountInfo.ClearedScenarioDungeonStageNames ?? new List<string>();
        LanguageType accountLang;
        if (Enum.TryParse(accountInfo.language, out accountLang))
        {
            this.AccountLang = accountLang;
        }
    }
}
