// Stand-in for the game's patch server: serves the patch lists and the asset bundles over HTTP GET, made at start from a folder of placeholder files.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.IO.Hashing;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Inn.Network.API.Definitions.PatchInfo;

namespace Servers.Patch
{
	/// <summary>
	/// Beside each patch list (patchlist_*.txt, holding its version line) is a folder per build
	/// target with a folder per bundle (NAME.unity3d) of asset placeholders. Load zips each bundle
	/// folder into its bundle file, packs each target's bundle files into TARGET/bundles.zip and adds
	/// to the list a PatchInfo line (CRC-32, size) for each bundle and pack. GET serves them by path
	/// under the folder; a Range header gets that part (206).
	/// </summary>
	public class PatchServer : HttpStandIn
	{
		static readonly DateTimeOffset EntryTime = new DateTimeOffset(2000, 1, 1, 0, 0, 0, TimeSpan.Zero);

		public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
		public readonly List<(string Path, string Range)> Received = new List<(string, string)>();
		readonly string folder;

		public PatchServer(int port, string folder) : base(port)
		{
			this.folder = folder;
			Load();
		}

		public void Load()
		{
			lock (Files)
			{
				Files.Clear();
				foreach (string list in Directory.GetFiles(folder, "patchlist_*.txt", SearchOption.AllDirectories))
				{
					string branch = Path.GetDirectoryName(list);
					StringBuilder text = new StringBuilder(File.ReadAllLines(list)[0].Trim() + "\r\n");
					foreach (string target in Directory.GetDirectories(branch).OrderBy(d => d, StringComparer.Ordinal))
					{
						string targetName = Path.GetFileName(target);
						var bundles = Directory.GetDirectories(target, "*.unity3d").OrderBy(d => d, StringComparer.Ordinal).Select(bundle => (Name: Path.GetFileName(bundle),
							Data: Zip(Directory.GetFiles(bundle).Select(file => (Path.GetFileName(file), File.ReadAllBytes(file)))))).ToList();
						foreach (var bundle in bundles)
							text.Append(Add(branch, targetName, bundle.Name, bundle.Data));
						text.Append(Add(branch, targetName, "bundles.zip", Zip(bundles)));
					}
					Files[UrlPath(list)] = Encoding.UTF8.GetBytes(text.ToString());
				}
			}
		}

		/// <summary>Serves the file and gives its line of the patch list.</summary>
		string Add(string branch, string target, string name, byte[] data)
		{
			string path = target + "/" + name;
			Files[UrlPath(Path.Combine(branch, target, name))] = data;
			return PatchInfo.CreatePatchInfoString(new PatchInfo { Path = path, Extension = Path.GetExtension(name), Crc = Crc32.HashToUInt32(data),
				FileNameInServer = path, FileSize = data.Length, BuildTarget = target });
		}

		string UrlPath(string file)
		{
			return "/" + Path.GetRelativePath(folder, file).Replace('\\', '/');
		}

		/// <summary>The same bytes for the same files: entries in name order, with one fixed time.</summary>
		static byte[] Zip(IEnumerable<(string Name, byte[] Data)> files)
		{
			using (MemoryStream stream = new MemoryStream())
			{
				using (ZipArchive archive = new ZipArchive(stream, ZipArchiveMode.Create, true))
					foreach (var file in files.OrderBy(f => f.Name, StringComparer.Ordinal))
					{
						ZipArchiveEntry entry = archive.CreateEntry(file.Name);
						entry.LastWriteTime = EntryTime;
						using (Stream output = entry.Open())
							output.Write(file.Data, 0, file.Data.Length);
					}
				return stream.ToArray();
			}
		}

		protected override Task Handle(HttpListenerContext context, string body)
		{
			string path = Uri.UnescapeDataString(context.Request.Url.AbsolutePath);
			string range = context.Request.Headers["Range"];
			byte[] data;
			lock (Files)
			{
				Files.TryGetValue(path, out data);
				Received.Add((path, range));
			}
			Console.WriteLine("patch " + path + (range == null ? "" : " " + range));
			if (data == null)
			{
				Reply(context, 404, path);
				return Task.CompletedTask;
			}
			context.Response.StatusCode = 200;
			if (range != null)
			{
				// "bytes=FIRST-LAST", the last byte within the file.
				string[] bounds = range.Substring("bytes=".Length).Split('-');
				int first = int.Parse(bounds[0]);
				int last = Math.Min(int.Parse(bounds[1]), data.Length - 1);
				context.Response.StatusCode = 206;
				context.Response.Headers["Content-Range"] = "bytes " + first + "-" + last + "/" + data.Length;
				data = data.Skip(first).Take(last - first + 1).ToArray();
			}
			context.Response.ContentType = "application/octet-stream";
			context.Response.ContentLength64 = data.Length;
			context.Response.OutputStream.Write(data, 0, data.Length);
			context.Response.Close();
			return Task.CompletedTask;
		}
	}
}
