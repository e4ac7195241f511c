/// <summary>
/// Builds a Lua enum table for LightmapBakeType. Register brackets getter-only variables for
/// Realtime, Baked and Mixed, plus IntToEnum, between BeginEnum and EndEnum; each getter pushes its
/// constant and returns 1.
/// </summary>
public class UnityEngine_LightmapBakeTypeWrap {
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Realtime(System.IntPtr l) {
		LuaInterface.ToLua.Push(l, UnityEngine.LightmapBakeType.Realtime);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Baked(System.IntPtr l) {
		LuaInterface.ToLua.Push(l, UnityEngine.LightmapBakeType.Baked);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Mixed(System.IntPtr l) {
		LuaInterface.ToLua.Push(l, UnityEngine.LightmapBakeType.Mixed);
		return 1;
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int IntToEnum(System.IntPtr l) {
		// The cast does not check the value, so an integer matching none of the three names still
		// reaches Lua as a LightmapBakeType.
		int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(l, 1);
		UnityEngine.LightmapBakeType o = (UnityEngine.LightmapBakeType)arg0;
		LuaInterface.ToLua.Push(l, o);
		return 1;
	}
	public static void Register(LuaInterface.LuaState L) {
		L.BeginEnum(typeof(UnityEngine.LightmapBakeType));
		// Passing null as the setter gives Lua a way to read this constant but none to assign it.
		L.RegVar("Realtime", get_Realtime, null);
		L.RegVar("Baked", get_Baked, null);
		L.RegVar("Mixed", get_Mixed, null);
		L.RegFunction("IntToEnum", IntToEnum);
		L.EndEnum();
	}
}
