// Stand-in for the game server's data transfer: codes that move an account to another device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;

namespace Servers.Game
{
	/// <summary>
	/// issuecode gives the session's account a code valid for CodeValidity (replacing its earlier
	/// one); checkaccount answers the name of the account whose access token follows the platform
	/// prefix of the id, or ""; transfer checks the code, its expiry and the account's name, then
	/// gives the account to the access token the new device sent, and the code is used up.
	/// </summary>
	public static class DataTransferRoutes
	{
		/// <summary>48 hours, as the screens say; the program's --transfer-code-seconds sets it.</summary>
		public static TimeSpan CodeValidity = TimeSpan.FromHours(48);

		const string CodeLetters = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

		public static void Register(GameServer server)
		{
			var codes = new Dictionary<string, (AccountInfo Account, UTCDateTime ExpiryDate)>();

			server.Handlers["/datatransfer/issuecode"] = (session, content) =>
			{
				AccountInfo account = GameServer.AccountOf(session);
				foreach (string earlier in codes.Where(c => c.Value.Account == account).Select(c => c.Key).ToList())
					codes.Remove(earlier);
				string code;
				do
					code = RandomNumberGenerator.GetString(CodeLetters, 8);
				while (codes.ContainsKey(code));
				codes[code] = (account, UTCDateTime.Now.Add(CodeValidity));
				return new DataTransferIssuedCodeInfo { Code = code, ExpiryDate = codes[code].ExpiryDate };
			};
			server.Handlers["/datatransfer/checkaccount"] = (session, content) =>
			{
				string id = content.ToObject<string>();
				AccountInfo account;
				return server.accounts.TryGetValue(id.Substring(id.IndexOf(':') + 1), out account) ? account.name : "";
			};
			server.Handlers["/datatransfer/transfer"] = (session, content) =>
			{
				var request = GameServer.Read<DataTransferRequestInfo>(content);
				(AccountInfo Account, UTCDateTime ExpiryDate) issued;
				if (!codes.TryGetValue(request.Code, out issued))
					throw new GameServerException(ServerFailureType.DataTransfer_Code_Not_Exist);
				if (issued.ExpiryDate < UTCDateTime.Now)
					throw new GameServerException(ServerFailureType.DataTransfer_Code_Expired);
				if (issued.Account.name != request.UserName)
					throw new GameServerException(ServerFailureType.AccountName_Mismatch);
				codes.Remove(request.Code);
				foreach (string earlier in server.accounts.Where(a => a.Value == issued.Account).Select(a => a.Key).ToList())
					server.accounts.Remove(earlier);
				server.accounts[request.AccessToken] = issued.Account;
				return null;
			};
		}
	}
}
