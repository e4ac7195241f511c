// Replacement of the tolua# runtime's function types: LuaFunction (a Lua function that C# keeps
// and calls), LuaCSFunction, LuaException and the AOT attribute, on KeraLua.
using System;
using KeraLua;

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr L);

	public class LuaException : Exception
	{
		public LuaException(string message) : base(message)
		{
		}
	}

	// IL2CPP keeps a native entry point for a method that has it; .NET needs nothing.
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}

	public class LuaFunction
	{
		readonly LuaState state;
		internal readonly int reference;

		internal LuaFunction(LuaState state, int reference)
		{
			this.state = state;
			this.reference = reference;
		}

		// Runs the function in protected mode; a Lua error comes back as a LuaException.
		public void Call(params object[] args)
		{
			Lua lua = state.lua;
			int top = lua.GetTop();
			lua.RawGetInteger(LuaRegistry.Index, reference);
			foreach (object arg in args)
			{
				ToLua.Push(lua.Handle, arg);
			}
			if (lua.PCall(args.Length, 0, 0) != LuaStatus.OK)
			{
				string message = lua.ToString(-1, false);
				lua.SetTop(top);
				throw new LuaException(message);
			}
		}
	}
}
