// Stand-in host: the HTTP listener under the stand-in servers (a game's servers are not rebuilt).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace Servers
{
	/// <summary>
	/// Listens on http://127.0.0.1:port/ and hands each request to Handle on its own task, so a
	/// held (long poll) request does not block the others.
	/// </summary>
	public abstract class HttpStandIn
	{
		readonly HttpListener listener = new HttpListener();
		public int Port { get; }

		protected HttpStandIn(int port)
		{
			Port = port;
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		}

		public void Start()
		{
			listener.Start();
			Task.Run(async () =>
			{
				while (listener.IsListening)
				{
					HttpListenerContext context;
					try { context = await listener.GetContextAsync(); }
					catch (Exception) { return; }
					_ = Task.Run(() => Serve(context));
				}
			});
		}

		public void Stop()
		{
			listener.Stop();
		}

		async Task Serve(HttpListenerContext context)
		{
			try
			{
				string body;
				using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
					body = await reader.ReadToEndAsync();
				await Handle(context, body);
			}
			catch (Exception e)
			{
				Console.WriteLine(GetType().Name + ": " + e.Message);
				try { Reply(context, 500, e.Message); } catch (Exception) { }
			}
		}

		protected abstract Task Handle(HttpListenerContext context, string body);

		protected static void Reply(HttpListenerContext context, int status, string text)
		{
			byte[] bytes = Encoding.UTF8.GetBytes(text ?? "");
			context.Response.StatusCode = status;
			context.Response.ContentType = "application/json";
			context.Response.ContentLength64 = bytes.Length;
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		static readonly System.Collections.Generic.HashSet<int> givenPorts = new System.Collections.Generic.HashSet<int>();

		/// <summary>A port free now that this process has not been given before: the system may offer a just-freed port again.</summary>
		public static int FreePort()
		{
			while (true)
			{
				var l = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
				l.Start();
				int port = ((IPEndPoint)l.LocalEndpoint).Port;
				l.Stop();
				lock (givenPorts)
					if (givenPorts.Add(port))
						return port;
			}
		}
	}
}
