using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
	/// <summary>
	/// Keeps numbers and text in files, and loads assets from the bundles in the streaming assets
	/// folder, at once or over frames.
	/// </summary>
	public class ResourceManager : Manager
	{
		private string bundlePath;
		private readonly Dictionary<string, AssetBundle> bundles = new Dictionary<string, AssetBundle>();

		public void Initialize()
		{
			bundlePath = Application.streamingAssetsPath;
			foreach (AssetBundle bundle in bundles.Values)
			{
				bundle.Unload(false);
			}
			bundles.Clear();
		}

		public void WriteNumberToFile(int number, string fileName)
		{
			File.WriteAllText(DataPath(fileName, false), number.ToString());
		}

		// A number that was never written reads as "0".
		public string ReadNumberFromFile(string fileName)
		{
			string path = DataPath(fileName, false);
			return File.Exists(path) ? File.ReadAllText(path) : "0";
		}

		public void WriteStringToFile(string fileName, string text, bool isFullPath)
		{
			File.WriteAllText(DataPath(fileName, isFullPath), text);
		}

		// Text that was never written reads as null.
		public string ReadStringFromFile(string fileName, bool isFullPath)
		{
			string path = DataPath(fileName, isFullPath);
			return File.Exists(path) ? File.ReadAllText(path) : null;
		}

		// A full path as it is, else a name under the persistent data folder.
		private static string DataPath(string fileName, bool isFullPath)
		{
			return isFullPath ? fileName : Path.Combine(Application.persistentDataPath, fileName);
		}

		public AssetBundle LoadAssetBundle(string abName)
		{
			if (!bundles.TryGetValue(abName, out AssetBundle bundle))
			{
				bundle = AssetBundle.LoadFromFile(Path.Combine(bundlePath, abName));
				if (bundle != null)
				{
					bundles.Add(abName, bundle);
				}
			}
			return bundle;
		}

		public UnityEngine.Object LoadAssetSingle(string abName, string assetName)
		{
			return LoadAssetBundle(abName)?.LoadAsset(assetName, typeof(UnityEngine.Object));
		}

		public GameObject LoadPrefabSingle(string abName, string assetName)
		{
			return LoadAssetBundle(abName)?.LoadAsset(assetName, typeof(GameObject)) as GameObject;
		}

		public void LoadPrefab(string abName, string[] assetNames, LuaFunction func)
		{
			StartCoroutine(OnLoadAssets(abName, assetNames, typeof(GameObject), func));
		}

		public void LoadAssetsAsync(string abName, string[] assetNames, LuaFunction func)
		{
			StartCoroutine(OnLoadAssets(abName, assetNames, typeof(UnityEngine.Object), func));
		}

		// One asset a frame, as Unity loads in the background; then func gets them all, in the
		// order of the names.
		private IEnumerator OnLoadAssets(string abName, string[] assetNames, Type type, LuaFunction func)
		{
			AssetBundle bundle = LoadAssetBundle(abName);
			UnityEngine.Object[] assets = new UnityEngine.Object[assetNames.Length];
			for (int i = 0; i < assetNames.Length; i++)
			{
				yield return null;
				assets[i] = bundle?.LoadAsset(assetNames[i], type);
			}
			func.Call((object)assets);
		}
	}
}
