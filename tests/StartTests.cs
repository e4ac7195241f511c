/*
 * Runs the built program as a separate dotnet process on a script written into the test folder and
 * checks its exit code and output; the light enums are checked in-process. Start passes the script
 * name and 0.3 as arguments, with the test folder as working directory so the relative name
 * main.lua points there, and returns exit code, stdout and stderr.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

public class StartTests : GameTest
{
	(int, string, string) Start(string script)
	{
		File.WriteAllText(Path.Combine(dir, "main.lua"), script);
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = dir, RedirectStandardOutput = true, RedirectStandardError = true };
		start.ArgumentList.Add(typeof(Program).Assembly.Location);
		start.ArgumentList.Add("main.lua");
		start.ArgumentList.Add("0.3");
		using Process process = Process.Start(start);
		string output = process.StandardOutput.ReadToEnd();
		string error = process.StandardError.ReadToEnd();
		process.WaitForExit();
		return (process.ExitCode, output, error);
	}

	[Fact]
	public void ScriptGetsTheGlobalsAndFramesRun()
	{
		(int code, string output, string _) = Start(@"
print(UnityEngine.LightRenderMode.ForceVertex, UnityEngine.LightmapBakeType.IntToEnum(4) == UnityEngine.LightmapBakeType.Realtime)
print(fish1, fish2, resMgr, threadMgr)
local ev = ThreadEvent.New()
ev.evParams = {'file://" + dir + @"/main.lua', 'copy.lua'}
threadMgr:AddEvent(ev, function(data) print('copied', data.evParam) end)");
		// Lua's print joins its values with tabs; the copied line shows the thread event's
		// function ran before the program exited.
		Assert.Equal(0, code);
		Assert.Contains("ForceVertex\ttrue", output);
		Assert.Contains("Fish1 (FishModel)\tFish2 (FishModel)\tGameManager (LuaFramework.ResourceManager)\tGameManager (LuaFramework.ThreadManager)", output);
		Assert.Contains("copied\tcopy.lua", output);
	}

	[Fact]
	public void ScriptErrorExitsWithOne()
	{
		(int code, string _, string error) = Start("fish1:FishDelayDestroy('soon')");
		Assert.Equal(1, code);
		Assert.Contains("bad argument #2 (number expected, got string)", error);
	}

	[Fact]
	public void LightEnumsByNameAndNumber()
	{
		// LightRenderMode values are 0 to 2 in name order, LightmapBakeType's are 4, 2 and 1 for
		// Realtime, Baked and Mixed, and enum members cannot be assigned.
		Run(@"
local M, B = UnityEngine.LightRenderMode, UnityEngine.LightmapBakeType
for i, name in ipairs({'Auto', 'ForcePixel', 'ForceVertex'}) do
	assert(tostring(M[name]) == name and M.IntToEnum(i - 1) == M[name], name)
end
for _, option in ipairs({{'Realtime', 4}, {'Baked', 2}, {'Mixed', 1}}) do
	assert(tostring(B[option[1]]) == option[1] and B.IntToEnum(option[2]) == B[option[1]], option[1])
end
assert(M.Auto ~= M.ForcePixel and B.Baked ~= B.Mixed)
fails('Auto does not exist or is read-only', function() M.Auto = M.ForcePixel end)
fails('Baked does not exist or is read-only', function() B.Baked = 1 end)");
	}
}
