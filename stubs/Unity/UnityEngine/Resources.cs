// Stand-in for UnityEngine.Resources: loads text assets and prefab placeholders from the Resources folder beside the program.
using System.Collections.Generic;
using System.IO;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>
		/// A path without extension: a prefab placeholder (path.prefab.txt, see Prefab) gives a
		/// GameObject asset, any other file of that name a TextAsset; null when there is none. The
		/// same asset comes back until it is unloaded.
		/// </summary>
		public static Object Load(string path)
		{
			if (loaded.TryGetValue(path, out Object asset) && asset != null)
			{
				return asset;
			}
			asset = Prefab.Load(path);
			if (asset == null)
			{
				asset = LoadText(path);
			}
			if (asset != null)
			{
				loaded[path] = asset;
			}
			return asset;
		}

		/// <summary>For a component type, the component on the prefab's root.</summary>
		public static T Load<T>(string path) where T : Object
		{
			Object asset = Load(path);
			if (typeof(Component).IsAssignableFrom(typeof(T)) && asset is GameObject gameObject)
			{
				return gameObject.GetComponent<T>();
			}
			return asset as T;
		}

		static TextAsset LoadText(string path)
		{
			string file = Path.Combine(Engine.ResourcesPath, path);
			string folder = Path.GetDirectoryName(file);
			if (Directory.Exists(folder) == false)
			{
				return null;
			}
			foreach (string candidate in Directory.GetFiles(folder, Path.GetFileName(file) + ".*"))
			{
				if (Path.GetFileNameWithoutExtension(candidate) == Path.GetFileName(file))
				{
					return new TextAsset { name = Path.GetFileName(file), bytes = File.ReadAllBytes(candidate) };
				}
			}
			return null;
		}

		/// <summary>The asset is dropped; the next Load reads it anew.</summary>
		public static void UnloadAsset(Object assetToUnload)
		{
			foreach (KeyValuePair<string, Object> entry in new List<KeyValuePair<string, Object>>(loaded))
			{
				if (ReferenceEquals(entry.Value, assetToUnload))
				{
					loaded.Remove(entry.Key);
				}
			}
		}

		public static void UnloadUnusedAssets()
		{
			loaded.Clear();
		}
	}
}
