// Stand-in for the Unity engine (not the engine): one frame of its player loop. Its state is
// static, as the engine's is.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<IEnumerator> coroutines = new List<IEnumerator>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();

		// Update on every active, enabled behaviour that has one, coroutines advanced, what Destroy
		// scheduled destroyed.
		public static void Frame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			behaviours.RemoveAll(b => b == null);
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
			{
				if (behaviour.enabled && behaviour.gameObject.activeSelf)
				{
					SendMessage(behaviour, "Update");
				}
			}
			foreach (IEnumerator routine in coroutines.ToArray())
			{
				if (!routine.MoveNext())
				{
					coroutines.Remove(routine);
				}
			}
			foreach (KeyValuePair<Object, float> destroy in destroys.ToArray())
			{
				if (destroy.Value <= Time.time)
				{
					destroys.Remove(destroy);
					destroy.Key.destroyed = true;
					if (destroy.Key is GameObject gameObject)
					{
						gameObject.components.ForEach(c => c.destroyed = true);
					}
				}
			}
		}

		internal static void Add(MonoBehaviour behaviour)
		{
			behaviours.Add(behaviour);
			SendMessage(behaviour, "Awake");
		}

		// As in Unity, a coroutine runs to its first yield at once; a yield waits one frame.
		internal static void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				coroutines.Add(routine);
			}
		}

		internal static void Destroy(Object obj, float time)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, time));
		}

		static void SendMessage(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			method?.Invoke(behaviour, null);
		}
	}
}
