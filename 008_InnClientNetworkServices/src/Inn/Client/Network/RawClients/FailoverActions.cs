namespace Inn.Client.Network.RawClients
{
    using gartaVel.Engine;
    using Inn.Network.API.Definitions.Types;

    /// <summary>
    /// 요청 실패의 처리에 대한 결정을 표현한다.
    /// </summary>
    public enum FailoverActions
    {
        /// <summary>
        /// What a FailoverDelegate returns after a failure: NONE, Retry, or RunDefaultFailover to
        /// use the helper's default handling.
        /// </summary>
        NONE,

        Retry,

        RunDefaultFailover
    }
}
