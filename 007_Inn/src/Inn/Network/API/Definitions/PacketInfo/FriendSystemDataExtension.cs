/*
 * Extension methods on FriendSystemData keep the friendship point balance and the friend-delete
 * allowance. AddFriendShipPoint adds a signed amount and clamps the total to 0 through
 * MaxFriendShipPoint, while UseFriendShipPoint throws rather than spend more than is held; both
 * stamp FriendShipPointTimeStamp. FriendDeleteCountStatusUpdate refills the delete count once
 * midnight has passed, so calling it before UseFriendDeleteCount lets a new day's allowance apply.
 */
using gartaVel.Engine.Time;
using Inn.Base.Common.Constant;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.PacketInfo
{
	public static class FriendSystemDataExtension
	{
		public static void AddFriendShipPoint(this FriendSystemData data, int gainedFriendShipPoint)
		{
			data.FriendShipPoint += gainedFriendShipPoint;

			// 0보다 작은경우, 0으로 제한	
			if (data.FriendShipPoint < 0)
				data.FriendShipPoint = 0;

			// 최대값보다 큰 경우, 최대값으로 제한
			if ((long)LegendaryTavernConstants.MaxFriendShipPoint < data.FriendShipPoint)
				data.FriendShipPoint = (long)LegendaryTavernConstants.MaxFriendShipPoint;
			
			// 우호도 갱신 시각 갱신
			data.FriendShipPointTimeStamp = UTCDateTime.Now;
		}

		public static void UseFriendShipPoint(this FriendSystemData data, int needFriendShipPoint)
		{
			if (data.FriendShipPoint < needFriendShipPoint)
				throw new Exceptions.GameServerException(ServerFailureType.NotEnoughFriendShipPoint);

			data.FriendShipPoint -= needFriendShipPoint;

			// 우호도 갱신 시각 갱신
			data.FriendShipPointTimeStamp = UTCDateTime.Now;
		}

        public static void FriendDeleteCountStatusUpdate(this FriendSystemData data)
        {
			UTCDateTime friendDeleteTimeStamp = data.FriendDeleteTimeStamp;
			// Truncates the stamp to midnight of its own day and moves one day ahead when the
			// stamp is later than that: a stamp of 13:00 on day 5 gives a refresh at 00:00 on day
			// 6, so the refill happens once Now passes it.
			UTCDateTime refreshTime = new UTCDateTime(friendDeleteTimeStamp.Year, friendDeleteTimeStamp.Month, friendDeleteTimeStamp.Day, 0, 0, 0);
			if (refreshTime < friendDeleteTimeStamp)
				refreshTime = refreshTime.AddDays(1.0);


			if (refreshTime < UTCDateTime.Now)
			{
				data.FriendDeleteRemainingCount = SharedConstants.MaxFriendShipDeleteRemainingCount;
				data.FriendDeleteTimeStamp = UTCDateTime.Now;
			}
		}

		public static void UseFriendDeleteCount(this FriendSystemData data)
		{
			if (data.FriendDeleteRemainingCount <= 0)
				throw new Exceptions.GameServerException(ServerFailureType.NotEnoughFriendDeleteCount);

			data.FriendDeleteRemainingCount -= 1;
		}
	}
}
