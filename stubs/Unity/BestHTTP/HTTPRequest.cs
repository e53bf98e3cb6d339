// Stand-in for BestHTTP.HTTPRequest: a real HTTP request through HttpClient; a coroutine can yield it until it is done.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
	/// <summary>
	/// Sends the request through one shared HttpClient on a background task, reads the whole body
	/// into memory while counting the bytes read, and keeps the outcome in private fields.
	/// DispatchFinished, run once a frame by the engine loop, reports progress. For each request
	/// whose task has ended, it copies the outcome into State, Response and Exception and calls the
	/// callback, so results appear only on the frame loop. If the request's own cancellation fires,
	/// the state is TimedOut. Any other failure gives ConnectionTimedOut when its base exception is
	/// a TimeoutException, and Error otherwise.
	/// </summary>
	public sealed class HTTPRequest : IEnumerator, IDisposable
	{
		static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { ConnectTimeout = TimeSpan.FromSeconds(20) }) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
		static readonly List<HTTPRequest> running = new List<HTTPRequest>();

		readonly Uri uri;
		readonly OnRequestFinishedDelegate callback;
		readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

		// Filled by the sending task; handed over on the frame loop by DispatchFinished.
		HTTPRequestStates finalState;
		HTTPResponse finalResponse;
		Exception finalException;
		volatile bool ended;
		long downloaded;
		long downloadLength;
		long reportedDownload = -1;

		public HTTPRequest(Uri uri) : this(uri, HTTPMethods.Get, true, false, null)
		{
		}

		public HTTPRequest(Uri uri, HTTPMethods methodType, bool isKeepAlive, bool disableCache, OnRequestFinishedDelegate callback)
		{
			this.uri = uri;
			MethodType = methodType;
			IsKeepAlive = isKeepAlive;
			DisableCache = disableCache;
			this.callback = callback;
		}

		public HTTPMethods MethodType { get; set; }
		public bool IsKeepAlive { get; set; }

		/// <summary>Held only: this stand-in keeps no cache.</summary>
		public bool DisableCache { get; set; }

		public byte[] RawData { get; set; }
		public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
		public OnDownloadProgressDelegate OnProgress { get; set; }

		public HTTPRequestStates State { get; private set; }
		public HTTPResponse Response { get; private set; }
		public Exception Exception { get; private set; }

		public void AddHeader(string name, string value)
		{
			headers.Add(new KeyValuePair<string, string>(name, value));
		}

		public void SetHeader(string name, string value)
		{
			headers.RemoveAll(header => string.Equals(header.Key, name, StringComparison.OrdinalIgnoreCase));
			AddHeader(name, value);
		}

		public void SetRangeHeader(int firstBytePos, int lastBytePos)
		{
			SetHeader("Range", string.Format("bytes={0}-{1}", firstBytePos, lastBytePos));
		}

		/// <summary>Starts the request in the background; State, Response and the callback follow on the frame loop.</summary>
		public HTTPRequest Send()
		{
			State = HTTPRequestStates.Processing;
			lock (running)
			{
				running.Add(this);
			}
			Task.Run(Run);
			return this;
		}

		async Task Run()
		{
			using (CancellationTokenSource timeout = new CancellationTokenSource(Timeout))
			{
				try
				{
					HttpRequestMessage message = new HttpRequestMessage(MethodType == HTTPMethods.Post ? HttpMethod.Post : HttpMethod.Get, uri);
					message.Headers.ConnectionClose = IsKeepAlive == false;
					if (RawData != null)
					{
						message.Content = new ByteArrayContent(RawData);
					}
					foreach (KeyValuePair<string, string> header in headers)
					{
						if (message.Headers.TryAddWithoutValidation(header.Key, header.Value) == false && message.Content != null)
						{
							message.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
						}
					}
					using (HttpResponseMessage reply = await client.SendAsync(message, HttpCompletionOption.ResponseHeadersRead, timeout.Token))
					{
						HTTPResponse response = new HTTPResponse { StatusCode = (int)reply.StatusCode };
						AddHeaders(response, reply.Headers);
						AddHeaders(response, reply.Content.Headers);
						downloadLength = reply.Content.Headers.ContentLength ?? 0;
						using (Stream body = await reply.Content.ReadAsStreamAsync(timeout.Token))
						using (MemoryStream data = new MemoryStream())
						{
							byte[] buffer = new byte[81920];
							int read;
							while ((read = await body.ReadAsync(buffer, 0, buffer.Length, timeout.Token)) > 0)
							{
								data.Write(buffer, 0, read);
								Interlocked.Add(ref downloaded, read);
							}
							response.Data = data.ToArray();
						}
						finalResponse = response;
						finalState = HTTPRequestStates.Finished;
					}
				}
				catch (OperationCanceledException) when (timeout.IsCancellationRequested)
				{
					finalState = HTTPRequestStates.TimedOut;
				}
				catch (Exception exception)
				{
					finalException = exception;
					finalState = exception.GetBaseException() is TimeoutException ? HTTPRequestStates.ConnectionTimedOut : HTTPRequestStates.Error;
				}
			}
			ended = true;
		}

		static void AddHeaders(HTTPResponse response, System.Net.Http.Headers.HttpHeaders replyHeaders)
		{
			foreach (KeyValuePair<string, IEnumerable<string>> header in replyHeaders)
			{
				string name = header.Key.ToLowerInvariant();
				if (response.Headers.ContainsKey(name) == false)
				{
					response.Headers[name] = new List<string>();
				}
				response.Headers[name].AddRange(header.Value);
			}
		}

		/// <summary>Called by the engine loop once a frame: reports progress and ends the requests whose reply came.</summary>
		internal static void DispatchFinished()
		{
			HTTPRequest[] requests;
			lock (running)
			{
				requests = running.ToArray();
			}
			foreach (HTTPRequest request in requests)
			{
				long download = Interlocked.Read(ref request.downloaded);
				bool ended = request.ended;
				if (request.OnProgress != null && download != request.reportedDownload && download > 0)
				{
					request.reportedDownload = download;
					Report(() => request.OnProgress(request, download, request.downloadLength));
				}
				if (ended == false)
				{
					continue;
				}
				lock (running)
				{
					running.Remove(request);
				}
				request.State = request.finalState;
				request.Response = request.finalResponse;
				request.Exception = request.finalException;
				if (request.callback != null)
				{
					Report(() => request.callback(request, request.Response));
				}
			}
		}

		static void Report(Action action)
		{
			try
			{
				action();
			}
			catch (Exception exception)
			{
				Debug.LogException(exception);
			}
		}

		/// <summary>Not done while the request runs, so a coroutine yielding it waits.</summary>
		public bool MoveNext()
		{
			return State == HTTPRequestStates.Processing;
		}

		public object Current
		{
			get { return null; }
		}

		public void Reset()
		{
			throw new NotSupportedException();
		}

		/// <summary>Nothing is held once the reply is read.</summary>
		public void Dispose()
		{
		}
	}
}
