/*
 * Tests the thread manager: events queued from Lua copy a source, a file URL or an HTTP URL, to a
 * target path off the main thread, and their Lua functions run later inside frames. Each test
 * polls frames with FramesUntil until results holds the keys it waits for.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LuaInterface;
using Xunit;

public class ThreadTests : GameTest
{
	public ThreadTests()
	{
		Run("results = {}");
	}

	string Source(string name, string text)
	{
		File.WriteAllText(Path.Combine(dir, name), text);
		return new Uri(Path.Combine(dir, name)).AbsoluteUri;
	}

	// An event whose function keeps what it got in results[Key].
	void AddEvent(string key, string url, string file)
	{
		// The event's Key comes back to the function as data.evName and the target path as
		// data.evParam.
		Run("local ev = ThreadEvent.New(); ev.Key = '" + key + "'; ev.evParams = {'" + url + "', '" + Path.Combine(dir, file) + "'}\n"
			+ "threadMgr:AddEvent(ev, function(data) results[data.evName] = {data.evParam} end)");
	}

	void FramesUntil(string condition)
	{
		// Sleeps 20 ms and plays a frame each try; the filter swallows failed checks only while i
		// is below 250, so the 251st failure escapes, after about five seconds.
		for (int i = 0; ; i++)
		{
			Thread.Sleep(20);
			Frames(1, 0.02f);
			try
			{
				Run("assert(" + condition + ")");
				return;
			}
			catch (LuaException) when (i < 250)
			{
			}
		}
	}

	[Fact]
	public void FetchesOnTheThreadAndCallsBackInFrames()
	{
		AddEvent("Fish", Source("fish.txt", "shark"), "fish.copy");
		AddEvent("Map", Source("map.txt", "reef"), "map.copy");
		// The functions run only in frames, on the main thread.
		Thread.Sleep(300);
		Run("assert(next(results) == nil)");
		FramesUntil("results.Fish and results.Map");
		Run("assert(results.Fish[1] == '" + Path.Combine(dir, "fish.copy") + "' and results.Map[1] == '" + Path.Combine(dir, "map.copy") + "')");
		Assert.Equal("shark", File.ReadAllText(Path.Combine(dir, "fish.copy")));
		Assert.Equal("reef", File.ReadAllText(Path.Combine(dir, "map.copy")));
	}

	[Fact]
	public void FetchesOverHttp()
	{
		// Binding to port 0 lets the system pick a free port, released again for HttpListener; the
		// server answers only one request.
		TcpListener free = new TcpListener(IPAddress.Loopback, 0);
		free.Start();
		int port = ((IPEndPoint)free.LocalEndpoint).Port;
		free.Stop();
		using HttpListener server = new HttpListener();
		server.Prefixes.Add("http://127.0.0.1:" + port + "/");
		server.Start();
		server.GetContextAsync().ContinueWith(request =>
		{
			byte[] body = Encoding.UTF8.GetBytes("version 2");
			request.Result.Response.OutputStream.Write(body);
			request.Result.Response.Close();
		});
		AddEvent("UpdateDownload", "http://127.0.0.1:" + port + "/files.txt", "files.txt");
		FramesUntil("results.UpdateDownload");
		Assert.Equal("version 2", File.ReadAllText(Path.Combine(dir, "files.txt")));
	}

	[Fact]
	public void FailuresReachLua()
	{
		// The missing source still gets its function called, with a nil path, and the event queued
		// after it is still handled.
		AddEvent("Gone", Source("gone.txt", "") + ".missing", "gone.copy");
		AddEvent("After", Source("after.txt", "still here"), "after.copy");
		FramesUntil("results.Gone and results.After");
		Run(@"
assert(results.Gone[1] == nil and results.After[1] ~= nil)
fails('expected, got number', threadMgr.AddEvent, threadMgr, ThreadEvent.New(), 5)");
	}
}
