/*
 * Register publishes the NotiData table with one getter for each field and no setters; each getter
 * reads the instance in argument slot 1 and pushes one field. Any failure goes back through
 * toluaL_exception as the mark and message, which the Lua wrapper of the function raises as an
 * error.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds NotiData to Lua, so that the function given to ThreadManager.AddEvent can read what it
/// gets. Both fields are read-only from Lua.
/// </summary>
public class NotiDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(NotiData), typeof(System.Object), null);
		L.RegVar("evName", new LuaInterface.LuaCSFunction(NotiDataWrap.get_evName), null);
		L.RegVar("evParam", new LuaInterface.LuaCSFunction(NotiDataWrap.get_evParam), null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_evName(IntPtr L)
	{
		// obj stays null when slot 1 holds no userdata, because ToObject then gives null; the cast
		// throws, and the catch picks the nil-index message instead of the exception text.
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.LuaDLL.lua_pushstring(L, ((NotiData)obj).evName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index evName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_evParam(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// evParam is typed object, so Push chooses by its runtime type: the null of a failed
			// fetch becomes nil, and a file path becomes a Lua string.
			LuaInterface.ToLua.Push(L, ((NotiData)obj).evParam);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index evParam on a nil value");
		}
	}
}
