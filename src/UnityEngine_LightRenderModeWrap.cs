/// <summary>
/// Exposes Unity's LightRenderMode enum to Lua through ToLua. Register opens an enum table on the
/// LuaState, binds each named value as a variable whose getter pushes that constant, adds
/// IntToEnum, then closes the table. Every callback returns 1, the number of values it leaves on
/// the Lua stack.
/// </summary>
public class UnityEngine_LightRenderModeWrap {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Auto(System.IntPtr l) {
		LuaInterface.ToLua.Push(l, UnityEngine.LightRenderMode.Auto);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ForcePixel(System.IntPtr l) {
		LuaInterface.ToLua.Push(l, UnityEngine.LightRenderMode.ForcePixel);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_ForceVertex(System.IntPtr l) {
		LuaInterface.ToLua.Push(l, UnityEngine.LightRenderMode.ForceVertex);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr l) {
		// Argument 1 arrives as a double, and the int cast truncates it, so 2.9 yields 2; the cast
		// accepts any integer.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(l, 1);
		UnityEngine.LightRenderMode o = (UnityEngine.LightRenderMode)arg0;
		LuaInterface.ToLua.Push(l, o);
		return 1;
	}
	public static void Register(LuaInterface.LuaState L) {
		L.BeginEnum(typeof(UnityEngine.LightRenderMode));
		// A null setter registers only a getter for this name.
		L.RegVar("Auto", get_Auto, null);
		L.RegVar("ForcePixel", get_ForcePixel, null);
		L.RegVar("ForceVertex", get_ForceVertex, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}
}
