using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net.Http;
using System.Threading;
using UnityEngine;

/// <summary>
/// Work for ThreadManager: Key names it, and evParams are the URL to fetch and the local file to
/// fetch it into.
/// </summary>
public class ThreadEvent
{
	public string Key;
	public string[] evParams;
}

/// <summary>
/// What ThreadManager hands back: the event's Key, and the local file, or null when it failed.
/// </summary>
public class NotiData
{
	public string evName;
	public object evParam;

	public NotiData(string name, object param)
	{
		evName = name;
		evParam = param;
	}
}

namespace LuaFramework
{
	/// <summary>
	/// Runs the events on one background thread, in order, and calls each event's function on the
	/// main thread when it is done.
	/// </summary>
	public class ThreadManager : Manager
	{
		private static readonly HttpClient http = new HttpClient();
		private readonly BlockingCollection<(ThreadEvent ev, Action<NotiData> func)> events = new BlockingCollection<(ThreadEvent, Action<NotiData>)>();
		private readonly ConcurrentQueue<(Action<NotiData> func, NotiData data)> done = new ConcurrentQueue<(Action<NotiData>, NotiData)>();

		void Awake()
		{
			Thread thread = new Thread(OnThread);
			thread.IsBackground = true;
			thread.Start();
		}

		public void AddEvent(ThreadEvent ev, Action<NotiData> func)
		{
			events.Add((ev, func));
		}

		private void OnThread()
		{
			foreach ((ThreadEvent ev, Action<NotiData> func) in events.GetConsumingEnumerable())
			{
				string file = null;
				try
				{
					Uri url = new Uri(ev.evParams[0]);
					if (url.IsFile)
					{
						File.Copy(url.LocalPath, ev.evParams[1], true);
					}
					else
					{
						File.WriteAllBytes(ev.evParams[1], http.GetByteArrayAsync(url).Result);
					}
					file = ev.evParams[1];
				}
				catch (Exception e)
				{
					Debug.LogError(e.Message);
				}
				done.Enqueue((func, new NotiData(ev.Key, file)));
			}
		}

		// The Lua state is not thread-safe, so the functions run here, on the main thread.
		void Update()
		{
			while (done.TryDequeue(out (Action<NotiData> func, NotiData data) item))
			{
				item.func(item.data);
			}
		}
	}
}
