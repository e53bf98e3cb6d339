/*
 * Abstracts a web request: Request sends content and headers to a path, and the result comes back
 * through WebCallback with the status code, body and response headers.
 */
using System.Collections.Generic;

namespace Inn.Network.API.Definitions
{
	namespace Network
	{
		public interface IWebClient
		{
			void Request( string path, string content, Dictionary<string, string> header, WebCallback callback );
		}

		public delegate void WebCallback( int statusCode, string responseContent, Dictionary<string, string> responseHeader );
	}
}
