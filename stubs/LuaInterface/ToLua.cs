// Replacement of the tolua# runtime's ToLua: moves values between C# and the Lua stack, on
// KeraLua. A failed check throws; the Wrap's catch turns it into a Lua error.
using System;
using System.Runtime.InteropServices;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
	public static class ToLua
	{
		public static void Push(IntPtr L, object o)
		{
			Lua lua = Lua.FromIntPtr(L);
			switch (o)
			{
				case null:
					lua.PushNil();
					break;
				case string s:
					lua.PushString(s);
					break;
				case LuaFunction func:
					lua.RawGetInteger(LuaRegistry.Index, func.reference);
					break;
				// In this stub a Vector3 becomes a plain table of x, y and z with no metatable,
				// unlike tolua#, which pushes a Vector3 that carries its Lua-side methods.
				case Vector3 v:
					lua.NewTable();
					lua.PushNumber(v.x);
					lua.SetField(-2, "x");
					lua.PushNumber(v.y);
					lua.SetField(-2, "y");
					lua.PushNumber(v.z);
					lua.SetField(-2, "z");
					break;
				// In this stub an array becomes a new Lua sequence indexed from 1, unlike tolua#,
				// which pushes the array itself as userdata.
				case Array array:
					lua.CreateTable(array.Length, 0);
					for (int i = 0; i < array.Length; i++)
					{
						Push(L, array.GetValue(i));
						lua.RawSetInteger(-2, i + 1);
					}
					break;
				default:
					LuaState.Get(L).PushObject(lua, o);
					break;
			}
		}

		public static object ToObject(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != LuaType.UserData)
			{
				return null;
			}
			return LuaState.Get(L).objects[Marshal.ReadInt32(lua.ToUserData(stackPos))];
		}

		public static object CheckObject(IntPtr L, int stackPos, Type type)
		{
			object obj = ToObject(L, stackPos);
			if (Lua.FromIntPtr(L).IsNil(stackPos) || type.IsInstanceOfType(obj))
			{
				return obj;
			}
			throw ArgError(L, stackPos, type.ToString());
		}

		public static void CheckArgsCount(IntPtr L, int count)
		{
			int top = Lua.FromIntPtr(L).GetTop();
			if (top != count)
			{
				throw new LuaException(string.Format("wrong number of arguments: {0} expected, got {1}", count, top));
			}
		}

		public static string CheckString(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.IsNil(stackPos))
			{
				return null;
			}
			if (!lua.IsString(stackPos))
			{
				throw ArgError(L, stackPos, "string");
			}
			return lua.ToString(stackPos, false);
		}

		public static string[] CheckStringArray(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != LuaType.Table)
			{
				throw ArgError(L, stackPos, "string[]");
			}
			string[] array = new string[lua.RawLen(stackPos)];
			for (int i = 0; i < array.Length; i++)
			{
				lua.RawGetInteger(stackPos, i + 1);
				array[i] = lua.ToString(-1, false);
				lua.Pop(1);
			}
			return array;
		}

		public static LuaFunction CheckLuaFunction(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.IsNil(stackPos))
			{
				return null;
			}
			if (!lua.IsFunction(stackPos))
			{
				throw ArgError(L, stackPos, "function");
			}
			return ToLuaFunction(L, stackPos);
		}

		public static LuaFunction ToLuaFunction(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			lua.PushCopy(stackPos);
			return new LuaFunction(LuaState.Get(L), lua.Ref(LuaRegistry.Index));
		}

		public static Vector3 ToVector3(IntPtr L, int stackPos)
		{
			Lua lua = Lua.FromIntPtr(L);
			if (lua.Type(stackPos) != LuaType.Table)
			{
				throw ArgError(L, stackPos, "Vector3");
			}
			lua.GetField(stackPos, "x");
			lua.GetField(stackPos, "y");
			lua.GetField(stackPos, "z");
			Vector3 v = new Vector3((float)lua.ToNumber(-3), (float)lua.ToNumber(-2), (float)lua.ToNumber(-1));
			lua.Pop(3);
			return v;
		}

		// tostring(obj) is obj.ToString().
		public static int op_ToString(IntPtr L)
		{
			Lua.FromIntPtr(L).PushString(ToObject(L, 1)?.ToString());
			return 1;
		}

		internal static LuaException ArgError(IntPtr L, int stackPos, string expected)
		{
			Lua lua = Lua.FromIntPtr(L);
			return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", stackPos, expected, lua.TypeName(lua.Type(stackPos))));
		}
	}
}
