/// <summary>
/// Registers every Wrap of the game into a Lua state.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaInterface.LuaState L)
	{
		FishModelWrap.Register(L);
		LuaFramework_ResourceManagerWrap.Register(L);
		LuaFramework_ThreadManagerWrap.Register(L);
		ThreadEventWrap.Register(L);
		NotiDataWrap.Register(L);
		UnityEngine_LightRenderModeWrap.Register(L);
		UnityEngine_LightmapBakeTypeWrap.Register(L);
	}
}
