/*
 * Checks that the balance constants are filled by name from a spec table. It also checks that
 * FriendSystemData clamps friendship points to that table's maximum and refills the delete count
 * after UTC midnight. The constants are static, so each test that needs them loads them itself.
 */
using gartaVel.Engine.Time;
using Inn.Base.Common.Constant;
using Inn.Network.API.Definitions.Exceptions;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;
using Xunit;

namespace Games.Tests.Inn
{
	/// <summary>The balance constants filled from their table, and the friend-point rules that read them.</summary>
	public class FriendSystemTests
	{
		/// <summary>
		/// The third row names no field the test reads, so loading must skip such names rather than
		/// fail.
		/// </summary>
		static void LoadConstants() => LegendaryTavernConstantsLoader.Load(new ListSpecLoader<LegendaryTavernConstantsSpec>(
			new LegendaryTavernConstantsSpec { Name = "MaxFriendShipPoint", Value = "100" },
			new LegendaryTavernConstantsSpec { Name = "HeroStatGrowthFactor", Value = "1.5" },
			new LegendaryTavernConstantsSpec { Name = "KeyOnlyTheServerReads", Value = "3" }));

		[Fact]
		public void ConstantsFiller_SetsFieldsByName()
		{
			LoadConstants();
			Assert.Equal((100, 1.5f), (LegendaryTavernConstants.MaxFriendShipPoint, LegendaryTavernConstants.HeroStatGrowthFactor));
		}

		[Fact]
		public void FriendShipPoint_ClampsToTheTableMaximum()
		{
			LoadConstants();
			// From 90, adding 30 stops at the loaded maximum of 100, and a large negative add
			// stops at 0. Spending even one point at 0 throws.
			var data = new FriendSystemData { FriendShipPoint = 90 };
			data.AddFriendShipPoint(30);
			Assert.Equal(100, data.FriendShipPoint);
			data.AddFriendShipPoint(-300);
			Assert.Equal(0, data.FriendShipPoint);
			Assert.Equal(ServerFailureType.NotEnoughFriendShipPoint, Assert.Throws<GameServerException>(() => data.UseFriendShipPoint(1)).FailureType);
		}

		[Fact]
		public void FriendDeleteCount_RefillsAfterUtcMidnight()
		{
			var data = new FriendSystemData { FriendDeleteRemainingCount = 0, FriendDeleteTimeStamp = UTCDateTime.Now };
			data.FriendDeleteCountStatusUpdate();
			Assert.Equal(ServerFailureType.NotEnoughFriendDeleteCount, Assert.Throws<GameServerException>(() => data.UseFriendDeleteCount()).FailureType);
			// A timestamp one day back is before the last UTC midnight, so the update refills the
			// count to its maximum, and one use leaves one less.
			data.FriendDeleteTimeStamp = UTCDateTime.Now.AddDays(-1.0);
			data.FriendDeleteCountStatusUpdate();
			data.UseFriendDeleteCount();
			Assert.Equal(SharedConstants.MaxFriendShipDeleteRemainingCount - 1, data.FriendDeleteRemainingCount);
		}
	}
}
