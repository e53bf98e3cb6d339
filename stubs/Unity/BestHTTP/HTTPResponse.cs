// Stand-in for BestHTTP.HTTPResponse: the status, headers (lower-case names) and body of a reply.
using System.Collections.Generic;
using System.Text;

namespace BestHTTP
{
	public class HTTPResponse
	{
		public int StatusCode { get; internal set; }

		/// <summary>Header names in lower case, each with its values.</summary>
		public Dictionary<string, List<string>> Headers { get; } = new Dictionary<string, List<string>>();

		public byte[] Data { get; internal set; }

		public string DataAsText
		{
			get { return Data == null ? null : Encoding.UTF8.GetString(Data); }
		}
	}
}
