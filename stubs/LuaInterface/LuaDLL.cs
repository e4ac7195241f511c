// Replacement of the tolua# runtime's LuaDLL: the stack calls that the Wraps make, on KeraLua.
// The luaL_check* calls throw instead of raising a Lua error, which would longjmp past .NET frames.
using System;
using KeraLua;

namespace LuaInterface
{
	// Lua's own type tags, as lua_type gives them.
	public enum LuaTypes
	{
		LUA_TFUNCTION = 6,
	}

	public static class LuaDLL
	{
		public static void lua_pushboolean(IntPtr L, bool value)
		{
			Lua.FromIntPtr(L).PushBoolean(value);
		}

		public static void lua_pushinteger(IntPtr L, long n)
		{
			Lua.FromIntPtr(L).PushInteger(n);
		}

		public static void lua_pushnumber(IntPtr L, double n)
		{
			Lua.FromIntPtr(L).PushNumber(n);
		}

		public static void lua_pushstring(IntPtr L, string s)
		{
			Lua.FromIntPtr(L).PushString(s);
		}

		public static double lua_tonumber(IntPtr L, int stackPos)
		{
			return Lua.FromIntPtr(L).ToNumber(stackPos);
		}

		public static LuaTypes lua_type(IntPtr L, int stackPos)
		{
			return (LuaTypes)Lua.FromIntPtr(L).Type(stackPos);
		}

		public static double luaL_checknumber(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (!lua.IsNumber(stackPos))
			{
				throw ToLua.ArgError(L, stackPos, "number");
			}
			return lua.ToNumber(stackPos);
		}

		public static bool luaL_checkboolean(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (!lua.IsBoolean(stackPos))
			{
				throw ToLua.ArgError(L, stackPos, "boolean");
			}
			return lua.ToBoolean(stackPos);
		}

		// Hands the error back as the mark and the message; the Lua wrapper of the function raises it.
		public static int toluaL_exception(IntPtr L, Exception e, string msg)
		{
			Lua lua = Lua.FromIntPtr(L);
			lua.PushLightUserData(IntPtr.Zero);
			lua.PushString(msg ?? e.Message);
			return 2;
		}
	}
}
