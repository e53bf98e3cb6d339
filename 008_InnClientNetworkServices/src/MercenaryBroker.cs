namespace Inn.Client.Network.Services
{
    using System.Collections.Generic;

    using Inn.Client.Network.RawClients;
    using Inn.Network.API.Definitions.PacketInfo;

    /// <summary>
    /// 용병 중개소 API
    /// </summary>
    public class MercenaryBroker
    {
        /// <summary>
        /// Single-endpoint service that forwards trade requests through the shared helper.
        /// </summary>
        private RawClientRequestHelper client;

        /// <summary>
        /// 생성자
        /// </summary>
        /// <param name="rawClient"></param>
        public MercenaryBroker(RawClient rawClient) { this.client = rawClient.RequestHelper; }

        /// <summary>
        /// 용병 거래를 요청합니다.
        /// </summary>
        /// <param name="tradeId">TradeType 중 하나</param>
        /// <param name="heroListToTrade">지원자 리스트</param>
        /// <param name="isTutorial">튜토리얼 진행 여부</param>
        /// <param name="tutoHeroName">튜토용 영웅명</param>
        public void Trade(int tradeId, List<long> heroListToTrade, bool isTutorial, string tutoHeroName, CallbackDelegate<MercenaryTradeResultInfo> callback, FailoverDelegate failover)
        {
            // The tutorial flag and hero name travel with every trade; outside the tutorial the
            // name field is sent as passed.
            this.client.RequestWithLoading<MercenaryTradeRequestInfo, MercenaryTradeResultInfo>(
                "/mercenarybroker/trade",
                new MercenaryTradeRequestInfo { TradeId = tradeId, HeroListToTrade = heroListToTrade, IsTutorial = isTutorial, TutoHeroName = tutoHeroName },
                callback,
                failover
                );
        }

        /// <summary>
        /// Asks for a new trade list; the reply carries the broker's new state. Once the update
        /// time has passed the update is free (usedGem 0).
        /// </summary>
        /// <param name="usedGem">gems paid for the update</param>
        public void Update(int usedGem, CallbackDelegate<MercenaryBrokerUpdatePermitInfo> callback)
        {
            this.client.RequestWithLoading<MercenaryBrokerUpdateInfo, MercenaryBrokerUpdatePermitInfo>(
                "/mercenarybroker/update",
                new MercenaryBrokerUpdateInfo { UsedGem = usedGem },
                callback
                );
        }
    }
}
