/*
 * Wraps the friend endpoints: sending requests and friendship points, listing and recommending
 * friends, deleting friends and checking invite codes. Each method forwards a fixed path, an
 * optional body and the caller's delegates to the request helper read from the raw client at
 * construction. Every method except the three bodiless read calls (GetFriendSystemData,
 * EnquiryAllFriend and GetRecommendFriendList) takes a failover delegate.
 */
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Types;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.ItemGen;

using System;

namespace Inn.Client.Network.Services
{
    public class Friend
    {
        private RawClients.RawClient rawClient;
        private RawClients.RawClientRequestHelper client;

        public Friend(RawClients.RawClient rawClient)
        {
            this.rawClient = rawClient;
            client = rawClient.RequestHelper;
        }

        public void SendFriendRequest(Int64 targetUserID, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<Int64>(@"/friend/sendfriendrequest", targetUserID, callback, failover);
        }
        /// <summary>
        /// The whole array is sent as one body, so one call covers several user IDs. Nothing here
        /// rejects an empty array before sending.
        /// </summary>
        public void SendFriendShipPoint(Int64[] targetUserID, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<Int64[]>(@"/friend/sendfriendshippoint", targetUserID, callback, failover);
        }
        public void GetFriendSystemData(RawClients.CallbackDelegate<FriendSystemData> callback)
        {
            client.RequestWithLoading<FriendSystemData>(@"/friend/getfriendsystemdata", callback);
        }
        /// <summary>
        /// Returns an array of AccountEnquiryResult, the same type that the single-user account and
        /// invite-code lookups return.
        /// </summary>
        public void EnquiryAllFriend(RawClients.CallbackDelegate<AccountEnquiryResult[]> callback)
        {
            client.RequestWithLoading<AccountEnquiryResult[]>(@"/friend/enquiryallfriend", callback);
        }
        public void GetRecommendFriendList(RawClients.CallbackDelegate<AccountEnquiryResult[]> callback)
        {
            client.RequestWithLoading<AccountEnquiryResult[]>(@"/friend/getrecommendfriendlist", callback);
        }
        /// <summary>
        /// Like SendFriendShipPoint, this sends the ID array as a single body.
        /// </summary>
        public void DeleteFriend(Int64[] deleteTargetIDList, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<Int64[]>(@"/friend/deletefriend", deleteTargetIDList, callback, failover);
        }
        public void CheckInviteCode(string code, RawClients.CallbackDelegate<AccountEnquiryResult> callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<string, AccountEnquiryResult>(@"/friend/checkinvitecode", code, callback, failover);
        }
        /// <summary>
        /// Sends a whole AccountEnquiryResult as the body rather than just a user ID.
        /// </summary>
        public void RecommendFriend(AccountEnquiryResult info, RawClients.CallbackDelegate callback, RawClients.FailoverDelegate failover)
        {
            client.RequestWithLoading<AccountEnquiryResult>(@"/friend/recommendfriend", info, callback, failover);
        }
    }
}
