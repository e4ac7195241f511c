// Stand-in for the Unity engine (not the engine): the small types that the game calls.
using System;
using System.IO;

namespace UnityEngine
{
	// Unity's own numbers.
	public enum LightRenderMode
	{
		Auto = 0,
		ForcePixel = 1,
		ForceVertex = 2,
	}

	public enum LightmapBakeType
	{
		Realtime = 4,
		Baked = 2,
		Mixed = 1,
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		// As in Unity, vectors closer than 1e-5 are equal.
		public static bool operator ==(Vector3 a, Vector3 b)
		{
			float dx = a.x - b.x, dy = a.y - b.y, dz = a.z - b.z;
			return dx * dx + dy * dy + dz * dz < 9.999999E-11f;
		}

		public static bool operator !=(Vector3 a, Vector3 b)
		{
			return !(a == b);
		}

		public override bool Equals(object other)
		{
			return other is Vector3 v && this == v;
		}

		public override int GetHashCode()
		{
			return (x, y, z).GetHashCode();
		}
	}

	public static class Mathf
	{
		// Moves current toward target along the shorter way round, by at most maxDelta degrees.
		public static float MoveTowardsAngle(float current, float target, float maxDelta)
		{
			float delta = ((target - current) % 360f + 540f) % 360f - 180f;
			return Math.Abs(delta) <= maxDelta ? target : current + Math.Sign(delta) * maxDelta;
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}

	public static class Debug
	{
		public static void LogError(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	// The folders are PersistentData/ and StreamingAssets/ under the working directory; tests point
	// them at folders of their own.
	public static class Application
	{
		public static string persistentDataPath = Directory.CreateDirectory("PersistentData").FullName;
		public static string streamingAssetsPath = Path.GetFullPath("StreamingAssets");
	}

	// A bundle here is a text file that names its assets one to a line; each loads as a GameObject
	// of that name. No real bundle format.
	public class AssetBundle : Object
	{
		string[] assetNames;

		public static AssetBundle LoadFromFile(string path)
		{
			if (!File.Exists(path))
			{
				Debug.LogError("Unable to open archive file: " + path);
				return null;
			}
			return new AssetBundle { name = Path.GetFileName(path), assetNames = File.ReadAllLines(path) };
		}

		public Object LoadAsset(string name, Type type)
		{
			return Array.IndexOf(assetNames, name) >= 0 && type.IsAssignableFrom(typeof(GameObject)) ? new GameObject(name) : null;
		}

		public void Unload(bool unloadAllLoadedObjects)
		{
			destroyed = true;
		}
	}
}
