namespace Inn.Client.Network.RawClients
{
    using gartaVel.Engine;
    using Inn.Network.API.Definitions.Types;

    /// <summary>
    /// 실패 시에 대한 행동을 기술한다.
    /// </summary>
    public delegate FailoverActions FailoverDelegate(ServerFailureType failureType);

    /// <summary>
    /// 성공열을 처리할 대리자
    /// </summary>
    /// <typeparam name="T">전달받을 Result Data 형식</typeparam>
    /// <param name="ret">서버 결과</param>
    public delegate void CallbackDelegate<T>(T ret);

    /// <summary>
    /// 성공열을 처리할 대리자
    /// </summary>
    public delegate void CallbackDelegate();

}
