using System;
using System.IO;
using System.IO.Compression;

namespace LathGames.FileCompression.Net35.ZipUtil
{
	/// <summary>The zip helpers of the patch step, over System.IO.Compression.</summary>
	public static class LathZipUtil
	{
		/// <summary>The number of entries in all the zip files.</summary>
		public static int GetTotalEntries(string[] fileNames)
		{
			int total = 0;
			foreach (string fileName in fileNames)
			{
				using (ZipArchive archive = ZipFile.OpenRead(fileName))
				{
					total += archive.Entries.Count;
				}
			}
			return total;
		}

		/// <summary>Extracts the zip file into the folder (overwriting), calling onEntry after each entry.</summary>
		public static void Unzip(string path, string fileName, Action onEntry)
		{
			using (ZipArchive archive = ZipFile.OpenRead(fileName))
			{
				foreach (ZipArchiveEntry entry in archive.Entries)
				{
					string target = Path.Combine(path, entry.FullName);
					if (entry.FullName.EndsWith("/"))
					{
						Directory.CreateDirectory(target);
					}
					else
					{
						Directory.CreateDirectory(Path.GetDirectoryName(target));
						entry.ExtractToFile(target, true);
					}
					onEntry();
				}
			}
		}
	}
}
