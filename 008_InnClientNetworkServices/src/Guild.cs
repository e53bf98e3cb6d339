/*
 * Client-side wrapper for the guild operations: reading and editing guild info, joining and
 * leaving, membership approval, ranking and search, mail, ownership transfer, floor reinforcement
 * and donations. Each method is one loading request to a "/guild/..." path through the helper from
 * the raw client. No local state is kept beyond that helper. Request payloads range from bare
 * strings, longs and GuildFloorType values to dedicated request objects. Some calls also take a
 * failover delegate, which is handed to the helper together with the callback.
 */
using System.Collections.Generic;
using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.PacketInfo.Guild;
using Inn.Network.API.Definitions.Types;

namespace Inn.Client.Network.Services
{
    public class Guild
    {
        /// <summary>
        /// Set once by the constructor and used by every method.
        /// </summary>
        RawClientRequestHelper client;

        public Guild(RawClient rawClient)
        {
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 길드정보를 가져온다.<br/>
        /// 길드에 속하지 않았다면 null 이 반환된다
        /// </summary>
        public void GetGuildInfo(CallbackDelegate<GuildInfo> callback)
        {
            client.RequestWithLoading<GuildInfo>("/guild/getinfo", callback);
        }

        public void IsExistGuildName(string guildName, CallbackDelegate<bool> callback, FailoverDelegate failover)
        {
            // The guild name itself is the whole request body, and the boolean result is passed to
            // the callback.
            client.RequestWithLoading<string, bool>("/guild/isexistguildname", guildName, callback, failover);
        }

        public void CreateGuild(CreateGuildRequestInfo request, CallbackDelegate<long> callback)
        {
            // Creation returns only a long, not the full GuildInfo; callers who want the details
            // can fetch them with GetGuildInfo.
            client.RequestWithLoading<CreateGuildRequestInfo, long>("/guild/create", request, callback);
        }

        public void ModifyGuild(CreateGuildRequestInfo request, CallbackDelegate<GuildInfo> callback)
        {
            // Modification reuses the creation request type but returns a GuildInfo rather than an
            // ID.
            client.RequestWithLoading<CreateGuildRequestInfo, GuildInfo>("/guild/modify", request, callback);
        }

        public void ChangeGuildName(string request, CallbackDelegate callback)
        {
            // The new name goes as a plain string and the callback gets no typed result, unlike
            // ChangeGuildNotice, which returns a GuildInfo.
            client.RequestWithLoading<string>("/guild/changename", request, callback);
        }

        public void ChangeGuildNotice(string request, CallbackDelegate<GuildInfo> callback)
        {
            client.RequestWithLoading<string, GuildInfo>("/guild/changenotice", request, callback);
        }

        public void DeleteGuild(CallbackDelegate callback)
        {
            // Uses the overload that takes only a path and a callback, so no body is sent; the
            // same holds for QuitGuild.
            client.RequestWithLoading("/guild/delete", callback);
        }

        public void QuitGuild(CallbackDelegate callback)
        {
            client.RequestWithLoading("/guild/quit", callback);
        }

        public void ForceQuitGuild(string targetUserName, CallbackDelegate callback)
        {
            // Members are targeted by user name here, while join approval and refusal target a
            // long user ID.
            client.RequestWithLoading<string>("/guild/forcequit", targetUserName, callback);
        }

        public void AttendCheck(CallbackDelegate<bool> callback, FailoverDelegate failover)
        {
            // Both attendance calls send no body and pass a failover delegate; the check yields a
            // bool and the reward yields an int.
            client.RequestWithLoading<bool>("/guild/attendcheck", callback, failover);
        }

        public void AttendReward(CallbackDelegate<int> callback, FailoverDelegate failover)
        {
            client.RequestWithLoading<int>("/guild/attendreward", callback, failover);
        }
        
        /// <summary>
        /// 해당 이름을 가진 길드를 가져온다.
        /// </summary>
        public void SearchGuild(string guildName, CallbackDelegate<GuildShortInfo> callback, FailoverDelegate failover)
        {
            // The name is sent as it is, and a single GuildShortInfo comes back rather than an
            // array.
            client.RequestWithLoading<string, GuildShortInfo>("/guild/search", guildName, callback, failover);
        }

        /// <summary>
        /// 상위 길드의 정보를 가져온다.
        /// </summary>
        public void GetHighRanking(CallbackDelegate<GuildShortInfo[]> callback)
        {
            // The ranking list and the recommendation list both arrive as GuildShortInfo arrays,
            // and neither request has a body.
            client.RequestWithLoading<GuildShortInfo[]>("/guild/ranking", callback);
        }

        /// <summary>
        /// 추천 길드 정보를 가져온다.(자유 가입 가능한 길드들)
        /// </summary>
        public void GetRecommendGuild(CallbackDelegate<GuildShortInfo[]> callback)
        {
            client.RequestWithLoading<GuildShortInfo[]>("/guild/recommend", callback);
        }

        /// <summary>
        /// 길드에 가입한다.<br/>
        /// 해당 길드가 자유가입 길드라면 바로 가입,
        /// 비공개 가입 길드라면 가입이 요청된다.
        /// </summary>
        public void JoinGuild(string guildName, CallbackDelegate<GuildInfo> callback, FailoverDelegate failover)
        {
            // Joining is addressed by guild name and yields a GuildInfo through the callback.
            client.RequestWithLoading<string, GuildInfo>("/guild/join", guildName, callback, failover);
        }

        /// <summary>
        /// 길드가입 승낙
        /// </summary>
        public void AcceptJoinGuild(long userID, CallbackDelegate callback, FailoverDelegate failover)
        {
            // Only acceptance takes a failover delegate; refusal below passes the callback alone.
            client.RequestWithLoading<long>("/guild/acceptjoin", userID, callback, failover);
        }

        /// <summary>
        /// 길드가입 거부
        /// </summary>
        public void RefuseJoinGuild(long userID, CallbackDelegate callback)
        {
            client.RequestWithLoading<long>("/guild/refusejoin", userID, callback);
        }

        /// <summary>
        /// 길드가입 요청 취소
        /// </summary>
        public void CancelGuildJoinRequest(string guildName, CallbackDelegate callback)
        {
            // Cancelling a pending request identifies the guild by name, in the same way as
            // JoinGuild.
            client.RequestWithLoading<string>("/guild/canceljoinrequest", guildName, callback);
        }

        /// <summary>
        /// 가입요청중인 길드 목록 가져오기
        /// </summary>
        public void GetAllJoinRequestGuild(CallbackDelegate<GuildShortInfo[]> callback)
        {
            client.RequestWithLoading<GuildShortInfo[]>("/guild/alljoinrequestedguilds", callback);
        }

        /// <summary>
        /// 길드가입을 요청한 유저리스트
        /// </summary>
        public void GetAllJoinRequestUser(CallbackDelegate<AccountEnquiryResult[]> callback)
        {
            // Pending applicants come back as AccountEnquiryResult entries rather than as a
            // guild-specific type.
            client.RequestWithLoading<AccountEnquiryResult[]>("/guild/alljoinrequestedusers", callback);
        }

        /// <summary>
        /// 길드원 전체에게 메일 발송
        /// </summary>
        public void SendMailToAll(TextMailSendRequestInfo request, CallbackDelegate callback)
        {
            client.RequestWithLoading<TextMailSendRequestInfo>("/guild/mailtoall", request, callback);
        }


        public void TransferGuild(string request, CallbackDelegate callback, FailoverDelegate failover)
        {
            // The string body is passed to the transfer path as it is, together with a failover
            // delegate.
            client.RequestWithLoading<string>("/guild/transfer", request, callback, failover);
        }

        public void ReinforceGuild(GuildReinforceRequestInfo request, CallbackDelegate callback, FailoverDelegate failover)
        {
            // Starting reinforcement sends a request object, while completion and acceleration
            // send just the GuildFloorType.
            client.RequestWithLoading<GuildReinforceRequestInfo>("/guild/reinforce", request, callback, failover);
        }

        public void CompleteReinforceGuild(GuildFloorType request, CallbackDelegate<GuildReinforceCompleteInfo> callback, FailoverDelegate failover)
        {
            client.RequestWithLoading<GuildFloorType, GuildReinforceCompleteInfo>("/guild/completereinforce", request, callback, failover);
        }

        public void GetDetailReinforceUserInfo(GuildReinforceUserDetailRequestInfo request, CallbackDelegate<GuildReinforceDetailUserInfo> callback)
        {
            client.RequestWithLoading<GuildReinforceUserDetailRequestInfo, GuildReinforceDetailUserInfo>("/guild/getdetailuserinfo", request, callback);
        }

        public void AccelerateGuildReinforce(GuildFloorType request, CallbackDelegate callback, FailoverDelegate failover)
        {
            client.RequestWithLoading<GuildFloorType>("/guild/accelreinforce", request, callback, failover);
        }

        public void GetGuildReinforceCompletedInfo(CallbackDelegate<Dictionary<GuildFloorType, GuildReinforceCompleteInfo>> callback, FailoverDelegate failover)
        {
            // Returns completed reinforcement info keyed by GuildFloorType, so each floor maps to
            // one GuildReinforceCompleteInfo.
            client.RequestWithLoading<Dictionary<GuildFloorType, GuildReinforceCompleteInfo>>("/guild/getcompletereinforceinfo", callback, failover);
        }

        public void Donate(GuildDonateRequestInfo request, CallbackDelegate<GuildDonateResponseInfo> callback, FailoverDelegate failover)
        {
            // Donation sends a GuildDonateRequestInfo and hands the GuildDonateResponseInfo to the
            // callback; a failover delegate is also supplied.
            client.RequestWithLoading<GuildDonateRequestInfo, GuildDonateResponseInfo>("/guild/donate", request, callback, failover);
        }
    }
}
