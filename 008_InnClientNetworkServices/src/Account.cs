/*
 * Exposes the account endpoints of the game server as one method per call. Each method forwards a
 * fixed path, a request body and the caller's delegates to the request helper taken from the
 * shared raw client. Results arrive only through those callbacks; no method returns a value or
 * keeps a result. Create and ResetForDev also call InitPacketIndex on the raw client before
 * sending, which is why the raw client is kept alongside its helper.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;
using Server.Definitions.PacketInfo;

using System;

namespace Inn.Client.Network.Services
{
    public class Account
    {
        /// <summary>
        /// Used only for the InitPacketIndex calls; every request goes through the helper field.
        /// </summary>
        private RawClients.RawClient rawClient;
        /// <summary>
        /// Read once from rawClient.RequestHelper in the constructor, so a helper assigned to the
        /// raw client later is not seen here.
        /// </summary>
        private RawClients.RawClientRequestHelper client;

        public Account(RawClients.RawClient rawClient)
        {
            this.rawClient = rawClient;
            client = rawClient.RequestHelper;
        }

        public void Create(CreateAccountRequestInfo request, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            // InitPacketIndex runs before the request is issued, as in ResetForDev; Reset and the
            // other calls here do not call it.
            rawClient.InitPacketIndex();
            client.RequestWithLoading<CreateAccountRequestInfo>(@"/account/create", request, callback, failover);
        }
        /// <summary>
        /// Sends the bare name string as the body and hands the server's bool to callback, using
        /// Request rather than RequestWithLoading.
        /// </summary>
        public void IsExistUserName(string userName, RawClients.CallbackDelegate<bool> callback, RawClients.FailoverDelegate failover)
        {
            client.Request<string, bool>(@"/account/isexistusername", userName, callback, failover);
        }
        public void ChangeUserName(string userName, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<string>(@"/account/changeusername", userName, callback, failover);
        }
        /// <summary>
        /// Only the path and callback are passed, so the single type argument is the response type.
        /// </summary>
        public void Retrieve(RawClients.CallbackDelegate<AccountInfo> callback)
        {
            client.RequestWithLoading<AccountInfo>(@"/account/retrieve", callback);
        }
        public void GetAccountLevel(Int64 userID, RawClients.CallbackDelegate<int> callback)
        {
            client.Request<Int64, int>(@"/account/getaccountlevel", userID, callback);
        }
        /// <summary>
        /// Wraps the token and platform in a LoginRequestInfo; unlike ResetForDev it does not call
        /// InitPacketIndex first.
        /// </summary>
        public void Reset(string accessToken, PlatformTypes platform, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<LoginRequestInfo>(@"/account/resetaccount", new LoginRequestInfo() { AccessToken = accessToken, LoginPlatformType = platform }, callback, failover);
        }
        public void ResetForDev(string accessToken, PlatformTypes platform, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            rawClient.InitPacketIndex();
            client.RequestWithLoading<LoginRequestInfo>(@"/account/resetaccount_for_dev", new LoginRequestInfo() { AccessToken = accessToken, LoginPlatformType = platform }, callback, failover);
        }
        public void SetAccountMascot(int setId, HeroGrade grade, RawClients.CallbackDelegate callback)
        {
            client.RequestWithLoading<AccountMascotInfo>(@"/account/setaccountmascot", new AccountMascotInfo() { Grade = grade, SetID = setId }, callback);
        }
        /// <summary>
        /// The two overloads pick the endpoint by argument type: an Int64 goes to
        /// enquiryaccountbyid and a string to enquiryaccountbyname. An integer literal such as 42
        /// binds to this overload through the implicit int-to-long conversion.
        /// </summary>
        public void EnquiryAccount(Int64 targetUserID, RawClients.CallbackDelegate<AccountEnquiryResult> callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<Int64, AccountEnquiryResult>(@"/account/enquiryaccountbyid", targetUserID, callback, failover);
        }
        public void EnquiryAccount(string targetUserName, RawClients.CallbackDelegate<AccountEnquiryResult> callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<string, AccountEnquiryResult>(@"/account/enquiryaccountbyname", targetUserName, callback, failover);
        }
        /// <summary>
        /// The product index is wrapped in a TakeDailyReceiptProductRequestInfo rather than sent
        /// bare.
        /// </summary>
        public void TakeDailyReceiptProduct(int productIndex, RawClients.CallbackDelegate<DailyReceiptProductServiceInfo> callback)
        {
            client.Request<TakeDailyReceiptProductRequestInfo, DailyReceiptProductServiceInfo>(@"/account/takedailyreceiptproduct", new TakeDailyReceiptProductRequestInfo() { ProductIndex = productIndex }, callback);
        }
        public void ChangeLanguage(LanguageType language, RawClients.CallbackDelegate callback)
        {
            client.Request<LanguageType>(@"/account/updatelanguage", language, callback);
        }
        /// <summary>
        /// Takes a string account ID, not the Int64 user ID used by EnquiryAccount, and returns a
        /// string.
        /// </summary>
        public void EnquiryAccountByAccountID(string accountID, RawClients.CallbackDelegate<string> callback)
        {
            client.RequestWithLoading<string, string>(@"/account/enquiryaccountbyaccountid", accountID, callback);
        }
        public void LinkAccount(AccountLinkRequestInfo requestInfo, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<AccountLinkRequestInfo>(@"/account/linkaccount", requestInfo, callback, failover);
        }
        public void SetMidnightPushNotification(bool status, RawClients.CallbackDelegate callback)
        {
            client.Request<bool>(@"/account/updatemidnightpush", status, callback);
        }
    }
}
