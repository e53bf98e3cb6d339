// Test-owned IWebClient over HttpClient, handed to ChatAPI and InnAPI as the game hands its own web client.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Inn.Network.API.Definitions.Network;

namespace Games.Tests.Chat
{
	/// <summary>
	/// POSTs the UTF-8 body to serverUrl + path with a 60 s time-out; a time-out answers 408
	/// "timeout", any other failure 408 "unknown error". Keeps every body it sent.
	/// </summary>
	public class HttpWebClient : IWebClient
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(60) };
		readonly string serverUrl;
		public readonly List<string> Sent = new List<string>();

		public HttpWebClient(string serverUrl)
		{
			this.serverUrl = serverUrl;
		}

		public async void Request(string path, string content, Dictionary<string, string> header, WebCallback callback)
		{
			lock (Sent)
				Sent.Add(content);
			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, serverUrl + path) { Content = new StringContent(content, Encoding.UTF8) };
			foreach (KeyValuePair<string, string> pair in header)
				request.Headers.TryAddWithoutValidation(pair.Key, pair.Value);
			int status;
			string text;
			Dictionary<string, string> responseHeader = new Dictionary<string, string>();
			try
			{
				using (HttpResponseMessage response = await http.SendAsync(request).ConfigureAwait(false))
				{
					status = (int)response.StatusCode;
					text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
					foreach (KeyValuePair<string, IEnumerable<string>> pair in response.Headers)
						responseHeader[pair.Key] = pair.Value.First();
				}
			}
			catch (TaskCanceledException)
			{
				status = 408;
				text = "timeout";
			}
			catch (Exception)
			{
				status = 408;
				text = "unknown error";
			}
			callback(status, text, responseHeader);
		}
	}
}
