/*
 * Adapts the static JsonSerializer to ISerializerWrapper. The string overloads call it directly.
 * The stream overloads turn UTF-8 bytes into a string first, or a string into UTF-8 bytes, and
 * then use the string overloads.
 */
using System;
using System.IO;
using System.Text;

namespace gartaVel.Engine.Serialize.SerializerWrapper
{
	/// <summary>
	/// ISerializerWrapper over JsonSerializer, for strings and UTF-8 streams.
	/// </summary>
	public class JsonSerializerWrapper : ISerializerWrapper
	{
		public T Deserialize<T>(Stream stream)
		{
			return (T)Deserialize(stream, typeof(T));
		}

		public object Deserialize(Stream stream, Type type)
		{
			// The reader reads the rest of the stream to its end, honours a byte order mark if one
			// is present, and leaves the caller's stream open when it is disposed.
			using (StreamReader reader = new StreamReader(stream, Encoding.UTF8, true, 1024, true))
				return Deserialize(reader.ReadToEnd(), type);
		}

		public T Deserialize<T>(string text)
		{
			return JsonSerializer.Deserialize<T>(text);
		}

		public object Deserialize(string text, Type type)
		{
			return JsonSerializer.Deserialize(text, type);
		}

		public void Serialize(object value, Stream stream)
		{
			// Encoding.UTF8.GetBytes writes no byte order mark. The bytes go at the stream's
			// current position, and the stream is neither flushed nor rewound.
			byte[] bytes = Encoding.UTF8.GetBytes(Serialize(value));
			stream.Write(bytes, 0, bytes.Length);
		}

		public string Serialize(object value)
		{
			return JsonSerializer.Serialize(value);
		}
	}
}
