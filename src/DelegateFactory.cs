using System;
using LuaInterface;

/// <summary>
/// Makes the C# delegates that the Wraps hand to the game from Lua functions.
/// </summary>
public static class DelegateFactory
{
	public static Delegate CreateDelegate(Type t, LuaFunction func)
	{
		if (t == typeof(Action<NotiData>))
		{
			return new Action<NotiData>(data => func.Call(data));
		}
		throw new ArgumentException("no delegate for " + t);
	}
}
