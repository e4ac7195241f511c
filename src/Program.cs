using System;
using System.Diagnostics;
using System.Threading;
using LuaFramework;
using LuaInterface;
using UnityEngine;

/// <summary>
/// The start: a Lua state bound by LuaBinder, the managers and two fish handed to a script, then
/// engine frames in real time. Usage: SCRIPT.lua [SECONDS].
/// </summary>
public class Program
{
	public LuaState lua = new LuaState();
	public GameObject gameManager = new GameObject("GameManager");
	public FishModel fish1 = NewFish("Fish1");
	public FishModel fish2 = NewFish("Fish2");

	public Program()
	{
		LuaBinder.Bind(lua);
		lua["resMgr"] = gameManager.AddComponent<ResourceManager>();
		lua["threadMgr"] = gameManager.AddComponent<ThreadManager>();
		lua["fish1"] = fish1;
		lua["fish2"] = fish2;
	}

	// As the fish prefab has it.
	static FishModel NewFish(string name)
	{
		GameObject fish = new GameObject(name);
		fish.AddComponent<Collider>();
		fish.AddComponent<Animator>();
		return fish.AddComponent<FishModel>();
	}

	public static int Main(string[] args)
	{
		try
		{
			new Program().lua.DoFile(args[0]);
			float seconds = args.Length > 1 ? float.Parse(args[1]) : 1f;
			Stopwatch clock = Stopwatch.StartNew();
			for (float played = 0f; played < seconds; )
			{
				Thread.Sleep(16);
				float now = (float)clock.Elapsed.TotalSeconds;
				EngineLoop.Frame(now - played);
				played = now;
			}
			return 0;
		}
		catch (Exception e)
		{
			Console.Error.WriteLine(e.Message);
			return 1;
		}
	}
}
