namespace Inn.Client.Network.Services
{
    using Inn.Network.API.Definitions.PacketInfo;
    using System.Collections.Generic;

    using Inn.Client.Network.RawClients;

    /// <summary>
    /// 우편함 API
    /// </summary>
    public class MailBox
    {
        /// <summary>
        /// Only some calls here pass a failover; the rest use whatever the helper does by default.
        /// </summary>
        private RawClientRequestHelper client;

        ///<summary>
        ///생성자
        ///</summary>
        public MailBox(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// 우편을 일괄 요청한다.
        /// </summary>
        /// <param name="callback">result List&lt;MailInfoViewOnly&gt;</param>
        public void GetAll(CallbackDelegate<List<MailInfoViewOnly>> callback)
        {
            // No request body; the full mail list is fetched in one call without a loading state.
            this.client.Request<List<MailInfoViewOnly>>(
                "/mailbox/getall",
                callback
                );
        }

        /// <summary>
        /// 우편에 대해 정의된 액션을 일괄 수행한다.
        /// </summary>
        /// <param name="mailIDList">처리될 우편 리스트</param>
        public void RunAction(long[] mailIDList, CallbackDelegate<MailActionResult[]> callback, FailoverDelegate failover)
        {
            // Actions for all listed mails run in one request, and the result is an array of
            // per-mail results.
            this.client.RequestWithLoading<long[], MailActionResult[]>(
                "/mailbox/runaction",
                mailIDList,
                callback,
                failover
                );
        }

        /// <summary>
        /// 우편 리스트에 대해 삭제를 수행한다.
        /// </summary>
        /// <param name="mailIDList">삭제될 우편 리스트</param>
        public void Delete(long[] mailIDList, CallbackDelegate callback)
        {
            // Deletion takes the same ID array as RunAction but returns nothing.
            this.client.RequestWithLoading<long[]>(
                "/mailbox/delete",
                mailIDList,
                callback
                );
        }

        /// <summary>
        /// 텍스트 메일을 보낸다.
        /// </summary>
        /// <param name="request">요청 정보</param>
        public void SendTextMail(TextMailSendRequestInfo request, CallbackDelegate callback, FailoverDelegate failover)
        {
            this.client.RequestWithLoading<TextMailSendRequestInfo>(
                "/mailbox/sendtextmail",
                request,
                callback,
                failover
                );
        }

        /// <summary>
        /// 해당 메일의 잠금 상태를 변경시킨다.
        /// </summary>
        /// <param name="mailID">잠금될 우편 ID</param>
        public void ChangeLockStatus(long mailID, CallbackDelegate<MailInfoViewOnly> callback, FailoverDelegate failover)
        {
            // Toggles the lock rather than setting it, so sending the same ID twice flips it back;
            // the updated mail is returned.
            this.client.Request<long, MailInfoViewOnly>(
                "/mailbox/changelockstatus",
                mailID,
                callback,
                failover
                );
        }
    }
}
