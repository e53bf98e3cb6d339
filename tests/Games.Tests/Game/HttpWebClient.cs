using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Inn.Network.API.Definitions.Network;

namespace Games.Tests.Game
{
	/// <summary>
	/// The test's IWebClient, on the rules of 004's WebClient: POST of UTF-8 text to the path as
	/// given, 60 s time-out, status and body passed on as they come, a failed connection reported as
	/// 408, the first value of each header.
	/// </summary>
	class HttpWebClient : IWebClient
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };

		public void Request(string path, string content, Dictionary<string, string> header, WebCallback callback)
		{
			var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(content, Encoding.UTF8) };
			foreach (var pair in header)
				request.Headers.TryAddWithoutValidation(pair.Key, pair.Value);
			http.SendAsync(request).ContinueWith(t =>
			{
				if (!t.IsCompletedSuccessfully)
				{
					callback(408, t.IsCanceled ? "timeout" : "unknown error", new Dictionary<string, string>());
					return;
				}
				var headers = t.Result.Headers.Concat(t.Result.Content.Headers).ToDictionary(h => h.Key, h => h.Value.First());
				callback((int)t.Result.StatusCode, t.Result.Content.ReadAsStringAsync().Result, headers);
			});
		}
	}
}
