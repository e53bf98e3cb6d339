/*
 * Checks UTCDateTime comparison, parsing and day and OLE conversions. Zone-sensitive cases run
 * under a temporarily changed local time zone. InZone swaps the TZ variable and clears
 * TimeZoneInfo's cache on entry and exit, and the collection disables parallel runs so no other
 * test sees the changed zone.
 */
using System;
using System.Globalization;
using gartaVel.Engine.Time;
using Xunit;

namespace Games.Tests.Library
{
	/// <summary>Tests that set the process's local time zone run alone.</summary>
	[CollectionDefinition("LocalTimeZone", DisableParallelization = true)]
	public class LocalTimeZoneCollection { }

	[Collection("LocalTimeZone")]
	public class TimeTests
	{
		/// <summary>
		/// 23:00 UTC on 31 January is already 1 February in Seoul, which the zone test relies on.
		/// </summary>
		static readonly UTCDateTime At = new UTCDateTime(2020, 1, 31, 23, 0, 0);

		[Fact]
		public void ComparesByValueIncludingBoxedAndDefault()
		{
			UTCDateTime later = At.AddSeconds(1);
			Assert.True(At < later && later >= At);
			Assert.Equal(-1, At.CompareTo(later));
			Assert.Equal(1, later.CompareTo((object)At));
			Assert.Equal(0, At.CompareTo((object)new UTCDateTime(At.Ticks)));
			// Any value compares greater than null, while an object of another type throws.
			Assert.Equal(1, At.CompareTo((object)null));
			Assert.Throws<ArgumentException>(() => At.CompareTo((object)"x"));
			Assert.True(default(UTCDateTime).Equals(UTCDateTime.MinValue));
			// CompareBySeconds ignores sub-second parts. Adding 400 ms stays in the same second,
			// so the result is 0. Subtracting 600 ms gives 22:59:59.4, the previous second, so the
			// result is -1.
			Assert.Equal(0, UTCDateTime.CompareBySeconds(At.AddMilliseconds(400), At));
			Assert.Equal(-1, UTCDateTime.CompareBySeconds(At.AddMilliseconds(-600), At));
		}

		[Fact]
		public void ParsesToUtc()
		{
			Assert.Equal(new UTCDateTime(2020, 3, 4, 5, 6, 7), UTCDateTime.Parse("2020-03-04T05:06:07Z"));
			// Without an offset the text is local time.
			Assert.Equal(new UTCDateTime(new DateTime(2020, 3, 4, 5, 6, 7, DateTimeKind.Local)), UTCDateTime.Parse("2020-03-04 05:06:07", CultureInfo.InvariantCulture));
			// The +00:00 offset read by zzz makes this midnight UTC.
			Assert.Equal(new UTCDateTime(2020, 3, 4), UTCDateTime.ParseExact("04/03/2020 +00:00", "dd/MM/yyyy zzz", CultureInfo.InvariantCulture));
		}

		/// <summary>Runs in the local zone given, with no other test running meanwhile.</summary>
		static void InZone(string zone, Action test)
		{
			// The prior value, null if TZ was unset, is kept for restoring.
			string saved = Environment.GetEnvironmentVariable("TZ");
			Environment.SetEnvironmentVariable("TZ", zone);
			// TimeZoneInfo caches the local zone, so the new TZ takes effect only after clearing.
			TimeZoneInfo.ClearCachedData();
			try { test(); }
			finally
			{
				Environment.SetEnvironmentVariable("TZ", saved);
				TimeZoneInfo.ClearCachedData();
			}
		}

		[Fact]
		public void DaysAndOleDatesStayInUtcEastOfUtc()
		{
			InZone("Asia/Seoul", () =>
			{
				// Date stays in UTC, giving 31 January although it is already 1 February in Seoul.
				Assert.Equal(new UTCDateTime(2020, 1, 31), At.Date);
				Assert.Equal(new UTCDateTime(DateTime.UtcNow.Date), UTCDateTime.Today);
				Assert.Equal(At, UTCDateTime.FromOADate(At.ToOADate()));
			});
		}

		[Fact]
		public void FailedTryParseGivesMinValue()
		{
			Assert.False(UTCDateTime.TryParse("not a date", out UTCDateTime result));
			Assert.Equal(UTCDateTime.MinValue, result);
		}
	}
}
