using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in's state is static: tests that play frames take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game joined as the start joins it, with the data folders in a folder of the test's own.
/// </summary>
public abstract class GameTest
{
	protected readonly Program game = new Program();
	protected readonly string dir = Directory.CreateTempSubdirectory().FullName;

	protected GameTest()
	{
		Application.persistentDataPath = dir;
		Application.streamingAssetsPath = dir;
		// fails(expected, f, ...): f(...) fails with an error that pcall catches and that says expected.
		Run(@"
function fails(expected, f, ...)
	local ok, message = pcall(f, ...)
	assert(not ok and message:find(expected, 1, true), message)
end");
	}

	protected void Run(string chunk)
	{
		game.lua.DoString(chunk);
	}

	protected static void Frames(int count, float deltaTime)
	{
		for (int i = 0; i < count; i++)
		{
			EngineLoop.Frame(deltaTime);
		}
	}
}
