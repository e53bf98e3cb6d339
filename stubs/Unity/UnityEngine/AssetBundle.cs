// Stand-in for UnityEngine.AssetBundle: a bundle file the patch delivered, a zip of asset placeholders (nothing is drawn).
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using UnityEngine.StandIn;

namespace UnityEngine
{
	/// <summary>
	/// Each zip entry is one asset, "NAME.KIND.txt": KIND prefab (a prefab placeholder, see Prefab),
	/// mat (a Material) or png (a Texture); the asset is known by NAME, in any case, as in Unity.
	/// </summary>
	public sealed class AssetBundle : Object
	{
		readonly Dictionary<string, string> entries = new Dictionary<string, string>();
		readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>Null, with an error logged, when there is no such file.</summary>
		public static AssetBundle LoadFromFile(string path)
		{
			if (File.Exists(path) == false)
			{
				Debug.LogError("Unable to open archive file: " + path);
				return null;
			}
			AssetBundle bundle = new AssetBundle { name = Path.GetFileName(path) };
			using (ZipArchive archive = ZipFile.OpenRead(path))
			{
				foreach (ZipArchiveEntry entry in archive.Entries)
				{
					using (StreamReader reader = new StreamReader(entry.Open()))
					{
						bundle.entries[entry.Name] = reader.ReadToEnd();
					}
				}
			}
			return bundle;
		}

		/// <summary>The same object for the same name until the bundle is unloaded; null when the bundle has no such asset.</summary>
		public Object LoadAsset(string name)
		{
			string key = name.ToLowerInvariant();
			if (loaded.TryGetValue(key, out Object asset))
			{
				return asset;
			}
			foreach (KeyValuePair<string, string> entry in entries)
			{
				string[] parts = entry.Key.Split('.');
				if (parts[0].ToLowerInvariant() != key)
				{
					continue;
				}
				switch (parts[1])
				{
					case "prefab":
						asset = Prefab.FromText(parts[0], entry.Value);
						break;
					case "mat":
						asset = new Material { name = parts[0] };
						break;
					case "png":
						asset = new Texture { name = parts[0] };
						break;
				}
				loaded[key] = asset;
				return asset;
			}
			return null;
		}

		/// <summary>With true, the assets loaded from it are destroyed too (they compare equal to null from then on).</summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
			{
				foreach (Object asset in loaded.Values)
				{
					DestroyImmediate(asset);
				}
			}
			loaded.Clear();
			entries.Clear();
			destroyed = true;
		}
	}
}
