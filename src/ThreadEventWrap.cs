/*
 * Registers a constructor and a getter and setter for each of the two fields. Each accessor reads
 * the ThreadEvent from argument slot 1, and an exception becomes the mark and message that the Lua
 * wrapper raises. A script makes an event with New, sets Key and evParams, and passes it to
 * AddEvent with its function.
 */
using System;
using LuaInterface;

/// <summary>
/// Binds ThreadEvent to Lua, so that a script can make the event that it hands to
/// ThreadManager.AddEvent.
/// </summary>
public class ThreadEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ThreadEvent), typeof(System.Object), null);
		// A dot call: ThreadEvent.New().
		L.RegFunction("New", new LuaInterface.LuaCSFunction(ThreadEventWrap._CreateThreadEvent));
		L.RegVar("Key", new LuaInterface.LuaCSFunction(ThreadEventWrap.get_Key), new LuaInterface.LuaCSFunction(ThreadEventWrap.set_Key));
		L.RegVar("evParams", new LuaInterface.LuaCSFunction(ThreadEventWrap.get_evParams), new LuaInterface.LuaCSFunction(ThreadEventWrap.set_evParams));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateThreadEvent(IntPtr L)
	{
		try
		{
			// New takes no arguments, so a colon call such as ThreadEvent:New() passes the class
			// table as one argument and fails this check with "0 expected, got 1".
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			LuaInterface.ToLua.Push(L, new ThreadEvent());
			return 1;
		}
		catch (Exception e)
		{
			// A null message makes toluaL_exception fall back to the exception's own text, such as
			// the argument-count message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_Key(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			LuaInterface.LuaDLL.lua_pushstring(L, ((ThreadEvent)obj).Key);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Key on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_evParams(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			// The array goes to Lua as a new sequence: changing it does not change the event.
			LuaInterface.ToLua.Push(L, ((ThreadEvent)obj).evParams);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index evParams on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_Key(IntPtr L)
	{
		object obj = null;
		try
		{
			// Slot 1 is the event and slot 2 the new value, in the order the newindex handler
			// passes them as s(o, v). CheckString turns nil into a null Key and also accepts a
			// number, which Lua converts to its string form.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			((ThreadEvent)obj).Key = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index Key on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_evParams(IntPtr L)
	{
		object obj = null;
		try
		{
			// CheckStringArray copies entries 1 to n of the table into a new array; for example,
			// {"a", "b"} gives a two-element array. Any value that is not a table, nil included,
			// throws a bad-argument error. ThreadManager reads element 0 as the URL and element 1
			// as the destination file.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			((ThreadEvent)obj).evParams = LuaInterface.ToLua.CheckStringArray(L, 2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index evParams on a nil value");
		}
	}
}
