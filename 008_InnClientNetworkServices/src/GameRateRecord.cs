using Inn.Client.Network.RawClients;

namespace Inn.Client.Network.Services
{
    public class GameRateRecord
    {
        RawClientRequestHelper client;

        /// <summary>
        /// “왜" 이름을 "GameRate"로 정하였는가의 배경은
        /// 이 기능을 액션이라는 모호한 명칭으로 이용하기보다는
        /// 이 기능이 도메인 관점으로 게임 내 활동 기록 여부를 제공한다는 도메인적 속성으로 이름을 정하는게 더 좋다고 판단하였기 때문.
        /// 이 때문에 관점 전환 시 다른 이름과의 이질성 문제에 대한 우려가 생길 수 있는데, 이에 관해서는
        /// 이 기능의 도메인 관점에서 부가적으로 얻어질 속성들이 충분히 구체화되고 모듈화 되었을 때 다른 이름의 서비스를 신설하고 점진적인 이관을 하는게 더 맞다는 판단을 함.
        /// 즉, 지금 이 기능을 정의하는 시점에 "게임평가기록"이라는 신설 서비스에 아래에 정의된 기능外 기능을 정의해서는 안된다는 것.
        /// </summary>
        /// <param name="rawClient"></param>
        public GameRateRecord(RawClient rawClient)
        {
            // Only RequestHelper is kept, since the service needs no direct RawClient access.
            this.client = rawClient.RequestHelper;
        }

        public void Record(CallbackDelegate callback)
        {
            // This is the only operation the service defines. The default failover handles errors.
            client.RequestWithLoading("/gamerate/record", callback);
        }
    }
}
