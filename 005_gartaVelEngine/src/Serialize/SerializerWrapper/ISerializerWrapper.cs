/*
 * Contract for converting objects to and from streams or strings, where reads take the target type
 * as a generic argument or a runtime Type.
 */
using System;
using System.IO;

namespace gartaVel.Engine.Serialize.SerializerWrapper
{
	public interface ISerializerWrapper
	{
		T Deserialize<T>(Stream stream);
		object Deserialize(Stream stream, Type type);
		T Deserialize<T>(string text);
		object Deserialize(string text, Type type);
		void Serialize(object value, Stream stream);
		string Serialize(object value);
	}
}
