// Replacement of the tolua# runtime's LuaState: the members that the game calls, on a KeraLua
// (Lua 5.4) state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
	public class LuaState
	{
		// A C function can raise no Lua error itself: the longjmp would skip the .NET frames. So a
		// failed call returns this mark and its message, and the Lua wrapper of every registered
		// function raises the error. newclass(base) makes a type's record, its published table and
		// the function that registers its members.
		const string Prelude = @"
local mark, tostr = ...
local function check(...)
	if rawequal((...), mark) then error(select(2, ...), 2) end
	return ...
end
local function wrap(f)
	return function(...) return check(f(...)) end
end
local function find(rec, part, k)
	while rec do
		local v = rec[part][k]
		if v ~= nil then return v end
		rec = rec.base
	end
end
return function(base)
	local rec = {funcs = {}, gets = {}, sets = {}, meta = {__tostring = wrap(tostr)}, base = base}
	local function index(o, k)
		local v = find(rec, 'funcs', k)
		if v then return v end
		v = find(rec, 'gets', k)
		if v then return v(o) end
		error('field or property ' .. tostring(k) .. ' does not exist', 2)
	end
	local function newindex(o, k, v)
		local s = find(rec, 'sets', k)
		if not s then error('field or property ' .. tostring(k) .. ' does not exist or is read-only', 2) end
		return s(o, v)
	end
	rec.meta.__index, rec.meta.__newindex = index, newindex
	local cls = setmetatable({}, {
		__index = function(_, k) return index(nil, k) end,
		__newindex = function(_, k, v) return newindex(nil, k, v) end,
	})
	return rec, cls, function(part, name, f) rec[part][name] = wrap(f) end
end";

		static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
		internal readonly Lua lua = new Lua();
		// An object keeps one id, and the id one userdata, so the same object is the same value in Lua.
		internal readonly List<object> objects = new List<object>();
		readonly Dictionary<object, int> ids = new Dictionary<object, int>(new SameObject());
		readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
		// Lua holds only pointers to these delegates: they must live as long as the state.
		readonly List<KeraLua.LuaFunction> functions = new List<KeraLua.LuaFunction>();
		readonly int newClass;
		readonly int userdata;
		int reg;

		public LuaState()
		{
			states[lua.Handle] = this;
			lua.NewTable();
			userdata = lua.Ref(LuaRegistry.Index);
			lua.LoadString(Prelude, "LuaState");
			lua.PushLightUserData(IntPtr.Zero);
			PushFunction(ToLua.op_ToString);
			lua.Call(2, 1);
			newClass = lua.Ref(LuaRegistry.Index);
			// Objects of no registered type still print, as tolua#'s System.Object binding gives.
			lua.RawGetInteger(LuaRegistry.Index, newClass);
			lua.PushNil();
			lua.Call(1, 1);
			classes[typeof(object)] = lua.Ref(LuaRegistry.Index);
		}

		internal static LuaState Get(IntPtr L)
		{
			return states[Lua.FromIntPtr(L).MainThread.Handle];
		}

		public object this[string name]
		{
			set
			{
				ToLua.Push(lua.Handle, value);
				lua.SetGlobal(name);
			}
		}

		public void DoFile(string fileName)
		{
			DoString(File.ReadAllText(fileName), "@" + fileName);
		}

		public void DoString(string chunk, string chunkName = "chunk")
		{
			if (lua.LoadString(chunk, chunkName) != LuaStatus.OK || lua.PCall(0, 0, 0) != LuaStatus.OK)
			{
				string message = lua.ToString(-1, false);
				lua.Pop(1);
				throw new LuaException(message);
			}
		}

		public void BeginClass(Type t, Type baseType, string name)
		{
			lua.RawGetInteger(LuaRegistry.Index, newClass);
			if (!PushClass(lua, baseType))
			{
				lua.PushNil();
			}
			lua.Call(1, 3);
			reg = lua.Ref(LuaRegistry.Index);
			// Publish the table under its full name, making the namespace tables on the way.
			string[] path = (name ?? t.FullName).Split('.');
			lua.PushGlobalTable();
			for (int i = 0; i < path.Length - 1; i++)
			{
				if (lua.GetField(-1, path[i]) != LuaType.Table)
				{
					lua.Pop(1);
					lua.NewTable();
					lua.PushCopy(-1);
					lua.SetField(-3, path[i]);
				}
				lua.Remove(-2);
			}
			lua.Insert(-2);
			lua.SetField(-2, path[path.Length - 1]);
			lua.Pop(1);
			classes[t] = lua.Ref(LuaRegistry.Index);
		}

		public void BeginEnum(Type t)
		{
			BeginClass(t, null, null);
		}

		public void EndClass()
		{
			lua.Unref(LuaRegistry.Index, reg);
		}

		public void EndEnum()
		{
			EndClass();
		}

		public void RegFunction(string name, LuaCSFunction func)
		{
			Reg(name.StartsWith("__") ? "meta" : "funcs", name, func);
		}

		public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
		{
			if (get != null)
			{
				Reg("gets", name, get);
			}
			if (set != null)
			{
				Reg("sets", name, set);
			}
		}

		void Reg(string part, string name, LuaCSFunction func)
		{
			lua.RawGetInteger(LuaRegistry.Index, reg);
			lua.PushString(part);
			lua.PushString(name);
			PushFunction(func);
			lua.Call(3, 0);
		}

		void PushFunction(LuaCSFunction func)
		{
			KeraLua.LuaFunction function = new KeraLua.LuaFunction(func);
			functions.Add(function);
			lua.PushCFunction(function);
		}

		// Pushes the record of t or of its nearest registered base type.
		bool PushClass(Lua L, Type t)
		{
			for (; t != null; t = t.BaseType)
			{
				if (classes.TryGetValue(t, out int rec))
				{
					L.RawGetInteger(LuaRegistry.Index, rec);
					return true;
				}
			}
			return false;
		}

		internal void PushObject(Lua L, object o)
		{
			L.RawGetInteger(LuaRegistry.Index, userdata);
			if (ids.TryGetValue(o, out int id))
			{
				L.RawGetInteger(-1, id);
			}
			else
			{
				id = objects.Count;
				objects.Add(o);
				ids.Add(o, id);
				Marshal.WriteInt32(L.NewUserData(sizeof(int)), id);
				PushClass(L, o.GetType());
				L.GetField(-1, "meta");
				L.Remove(-2);
				L.SetMetaTable(-2);
				L.PushCopy(-1);
				L.RawSetInteger(-3, id);
			}
			L.Remove(-2);
		}

		// Equal enum values share one userdata, so IntToEnum(1) == ForcePixel; other objects are
		// the same only when they are one object.
		class SameObject : IEqualityComparer<object>
		{
			public new bool Equals(object x, object y)
			{
				return x is Enum ? x.Equals(y) : ReferenceEquals(x, y);
			}

			public int GetHashCode(object o)
			{
				return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
			}
		}
	}
}
