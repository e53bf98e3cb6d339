using System;

namespace Inn.Network.API.Definitions
{
	namespace Network.RawClients
	{
		// JSON serialize를 쉽게 하기 위해 타입 묶인 객체로 packet을 정의한다.

		public class RequestPacket<T>
		{
			/// <summary>
			/// Wraps the payload together with the client version so the server can check
			/// compatibility before it reads Content.
			/// </summary>
			public VersionInfo Version { get; set; }
			public T Content { get; set; }		// Content Json 이런식으로 들어간다.
		}

		/// <summary>
		/// A response packet carries only the typed return value, and status is reported separately
		/// through the HTTP callback.
		/// </summary>
		public class ResponsePacket<T>
		{
			public T ReturnValue { get; set; }
		}
	}

}
