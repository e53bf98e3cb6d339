//펀타운은 다른 서버와 계산 방식이 다르다. 다른 서버는 보유 Shard + 1 을 하나의 Shard로 취급하지만 펀타운은 1개를 1,000개로 계산하다.
//왜? 펀타운에서는 외부에서 돈 충전(구매)이 가능하기 떄문이다.
public enum FuntownPurchaseChannelType
{
	/// <summary>
	/// These are the payment channels for Funtown purchases. Funtown counts a unit as 1,000 Shards,
	/// unlike the other servers.
	/// </summary>
	FTCP,		//펀타운 전용 충전 수단
	GASH,		//대만 성인방에서 사용
	PPS,		//동남아 스테이션
	PAYPAL,		//일본에서 사용
	OCTO,		//인니형 vpn
}
