using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
	public class HeroTrainingInfo
	{
		/// <summary>
		/// 사용되고 있는 수련장의 인덱스입니다.
		/// </summary>
		public int ScareCrowIndex;

		/// <summary>
		/// 수련중인 영웅의 인스턴스 아이디입니다.
		/// </summary>
		public long TraineeId;

		/// <summary>
		/// 수련에 사용되는 유닛의 레벨
		/// </summary>
		public int TrainingRoomLevel;

		/// <summary>
		/// 수련 시작 일시입니다.
		/// </summary>
		public UTCDateTime StartTime;

		/// <summary>
		/// 수련 끝나는 일시입니다.
		/// </summary>
		public UTCDateTime FinishTime;

		/// <summary>
		/// 사용한 골드의 양입니다.
		/// </summary>
		public int UsedGold;

		/// <summary>
		/// 사용한 스테미나의 양입니다.
		/// </summary>
		public int UsedStamina;
	}
}
