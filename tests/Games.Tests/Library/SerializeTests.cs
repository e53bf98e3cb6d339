/*
 * Round-trips a response packet holding an EventTimeInfo through the JSON serializer, once as text
 * and once through the wrapper's stream methods. Both paths are checked by one helper that
 * compares every field, including the language-keyed name dictionary, and the event's active
 * window.
 */
using System.Collections.Generic;
using System.IO;
using gartaVel.Engine.Serialize;
using gartaVel.Engine.Serialize.SerializerWrapper;
using gartaVel.Engine.Time;
using Inn.Network.API.Definitions.Network.RawClients;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Types;
using Xunit;

namespace Games.Tests.Library
{
	public class SerializeTests
	{
		static readonly UTCDateTime Begin = new UTCDateTime(2021, 7, 1, 10, 0, 0);

		static ResponsePacket<EventTimeInfo> Packet()
		{
			return new ResponsePacket<EventTimeInfo>
			{
				ReturnValue = new EventTimeInfo
				{
					EventBeginTime = Begin,
					EventEndTime = Begin.AddHours(2),
					EventValue = 150,
					EventName = new Dictionary<LanguageType, string> { { LanguageType.Korean, "여름" }, { LanguageType.English, "Summer" } },
				}
			};
		}

		static void AssertSame(EventTimeInfo info)
		{
			Assert.Equal(Begin, info.EventBeginTime);
			Assert.Equal(Begin.AddHours(2), info.EventEndTime);
			Assert.Equal(150, info.EventValue);
			Assert.Equal("여름", info.EventName[LanguageType.Korean]);
			Assert.Equal("Summer", info.EventName[LanguageType.English]);
			// The event is active at its begin time but not at its end time, two hours later.
			Assert.True(info.IsEventActivated(Begin) && !info.IsEventActivated(Begin.AddHours(2)));
		}

		[Fact]
		public void PacketRoundTripsThroughText()
		{
			string text = JsonSerializer.Serialize(Packet());
			// UTCDateTime is written as its tick count.
			Assert.Contains(Begin.Ticks.ToString(), text);
			AssertSame(JsonSerializer.Deserialize<ResponsePacket<EventTimeInfo>>(text).ReturnValue);
		}

		[Fact]
		public void PacketRoundTripsThroughStream()
		{
			ISerializerWrapper wrapper = new JsonSerializerWrapper();
			var stream = new MemoryStream();
			wrapper.Serialize(Packet(), stream);
			// The stream is rewound before reading because writing leaves its position at the end.
			stream.Position = 0;
			AssertSame(wrapper.Deserialize<ResponsePacket<EventTimeInfo>>(stream).ReturnValue);
		}
	}
}
