using Inn.Client.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using System;

namespace Inn.Client.Network.Services
{
    /// <summary>
    /// 쿠폰 보상의 서비스 접근 루트
    /// </summary>
    public class Coupon
    {
        private RawClient rawClient;
        private RawClientRequestHelper client;

        public Coupon(RawClient rawClient)
        {
            this.rawClient = rawClient;
            this.client = rawClient.RequestHelper;
        }

        /// <summary>
        /// 주어진 URL로 쿠폰 보상 획득.
        /// </summary>
        /// <param name="url">접근 URL</param>
        /// <param name="callback"> 결과 콜백 </param>
        /// <param name="failover"> Failover 콜백 </param>
        [Obsolete("사용하지 마십시오.", true)]
        public void GetCouponRewards(string url, CallbackDelegate callback, FailoverDelegate failover)
        {
            // The URL string is sent as the request content. The method is marked as a
            // compile-time error, so no caller can build against it.
            client.RequestWithLoading("/coupon/getreward", url, callback, failover);
        }

        /// <summary>
        /// 코드 입력을 통해 쿠폰 보상 받기
        /// </summary>
        /// <param name="code">입력된 코드</param>
        /// <param name="callback"> 결과 콜백 </param>
        /// <param name="failover"> Failover 콜백 </param>
        public void GetCouponRewardsFromUserInputCode(string code, CallbackDelegate callback, FailoverDelegate failover)
        {
            // The raw user-entered code is sent as the content. Validation, if any, is left to the
            // server response or failover.
            client.RequestWithLoading("/coupon/getreward_userinputcode", code, callback, failover);
        }
    }
}
