using System;
using gartaVel.Engine.Time;
using Newtonsoft.Json;

namespace gartaVel.Engine.Serialize
{
	/// <summary>
	/// JSON text of packets and specs. UTCDateTime is written as its ticks; dictionaries keyed by
	/// int, long or enum keep their keys as text and read them back.
	/// </summary>
	public static class JsonSerializer
	{
		public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
		{
			Converters = { new UTCDateTimeTicksConverter() },
		};

		public static string Serialize(object value)
		{
			return JsonConvert.SerializeObject(value, Settings);
		}

		public static T Deserialize<T>(string text)
		{
			return JsonConvert.DeserializeObject<T>(text, Settings);
		}

		public static object Deserialize(string text, Type type)
		{
			return JsonConvert.DeserializeObject(text, type, Settings);
		}

		/// <summary>
		/// UTCDateTime's Date is a UTCDateTime again, so it is written as ticks, not walked.
		/// </summary>
		class UTCDateTimeTicksConverter : JsonConverter<UTCDateTime>
		{
			public override void WriteJson(JsonWriter writer, UTCDateTime value, Newtonsoft.Json.JsonSerializer serializer)
			{
				writer.WriteValue(value.Ticks);
			}

			public override UTCDateTime ReadJson(JsonReader reader, Type objectType, UTCDateTime existingValue, bool hasExistingValue, Newtonsoft.Json.JsonSerializer serializer)
			{
				if (reader.TokenType == JsonToken.Null)
					return default(UTCDateTime);
				return new UTCDateTime(Convert.ToInt64(reader.Value));
			}
		}
	}
}
