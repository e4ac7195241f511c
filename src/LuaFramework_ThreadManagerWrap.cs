/*
 * Makes LuaFramework.ThreadManager callable from Lua through ToLua. Register binds AddEvent and
 * the __eq and __tostring metamethods. Each static callback unpacks the Lua stack, calls the
 * instance method and reports C# exceptions as Lua errors.
 */
using System;
using LuaInterface;

public class LuaFramework_ThreadManagerWrap
{
	private static LuaInterface.LuaCSFunction _m_Register_hotfix;
	private static LuaInterface.LuaCSFunction _m_AddEventThreadEventAction_hotfix;
	private static LuaInterface.LuaCSFunction _m_op_Equality_UnityEngine_Object_UnityEngine_Object_hotfix;
	
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ThreadManager), typeof(global::Manager), null);
		L.RegFunction("AddEvent", new LuaInterface.LuaCSFunction(LuaFramework_ThreadManagerWrap.AddEvent));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(LuaFramework_ThreadManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int AddEvent(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ThreadManager obj = (LuaFramework.ThreadManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ThreadManager));
			// Slot 2 must hold a ThreadEvent object, and CheckObject raises a Lua error for any
			// other type.
			ThreadEvent arg0 = (ThreadEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(ThreadEvent));
			System.Action<NotiData> arg1 = null;
			// The callback in slot 3 may be a plain Lua function, which DelegateFactory wraps into
			// an Action<NotiData>. Any other value must already be an Action<NotiData> object and
			// is type-checked by CheckObject.
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);
			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (System.Action<NotiData>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action<NotiData>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				arg1 = DelegateFactory.CreateDelegate(typeof(System.Action<NotiData>), func) as System.Action<NotiData>;
			}
			obj.AddEvent(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// As in the resource wrapper, operands are cast without a type check, and Unity's ==
			// treats destroyed objects as equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
}
