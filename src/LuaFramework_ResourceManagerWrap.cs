/*
 * Exposes LuaFramework.ResourceManager to Lua scripts through ToLua. Register declares the class
 * with global::Manager as its base and binds each Lua-visible name to a static callback here. Each
 * callback reads its arguments from the Lua stack, where slot 1 holds the ResourceManager instance
 * for colon-style calls. It then forwards them to the matching instance method, pushes any result
 * and returns how many values it pushed. Argument errors and exceptions thrown by the called
 * method are caught and turned into Lua errors by toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFramework_ResourceManagerWrap
{
	private static LuaInterface.LuaCSFunction _m_Register_hotfix;
	private static LuaInterface.LuaCSFunction _m_Initialize_hotfix;
	private static LuaInterface.LuaCSFunction _m_WriteNumberToFile_hotfix;
	private static LuaInterface.LuaCSFunction _m_ReadNumberFromFile_hotfix;
	private static LuaInterface.LuaCSFunction _m_WriteStringToFile_hotfix;
	private static LuaInterface.LuaCSFunction _m_ReadStringFromFile_hotfix;
	private static LuaInterface.LuaCSFunction _m_LoadAssetSinglePathString_hotfix;
	private static LuaInterface.LuaCSFunction _m_LoadPrefabSinglePathString_hotfix;
	private static LuaInterface.LuaCSFunction _m_LoadAssetPathString_hotfix;
	private static LuaInterface.LuaCSFunction _m_LoadAssetsAsyncPathStringArrayActionOfObjectArray_hotfix;
	private static LuaInterface.LuaCSFunction _m_LoadAssetBundlePath_hotfix;
	private static LuaInterface.LuaCSFunction _m_op_Equality_UnityEngine_Object_UnityEngine_Object_hotfix;
	
	/// <summary>
	/// The RegFunction calls sit between BeginClass and EndClass so they attach to this class.
	/// "__eq" and "__tostring" become metamethods, so == and tostring on a ResourceManager from Lua
	/// go through op_Equality and ToLua's op_ToString.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ResourceManager), typeof(global::Manager), null);
		L.RegFunction("Initialize", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.Initialize));
		L.RegFunction("WriteNumberToFile", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.WriteNumberToFile));
		L.RegFunction("ReadNumberFromFile", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.ReadNumberFromFile));
		L.RegFunction("WriteStringToFile", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.WriteStringToFile));
		L.RegFunction("ReadStringFromFile", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.ReadStringFromFile));
		L.RegFunction("LoadAssetSingle", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAssetSingle));
		L.RegFunction("LoadPrefabSingle", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadPrefabSingle));
		L.RegFunction("LoadPrefab", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadPrefab));
		L.RegFunction("LoadAssetsAsync", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAssetsAsync));
		L.RegFunction("LoadAssetBundle", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.LoadAssetBundle));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(LuaFramework_ResourceManagerWrap.op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}
	
	/// <summary>
	/// The attribute lets ahead-of-time compiled builds hand this static method to native Lua as a
	/// function pointer, which is why every callback here carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int Initialize(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly one value, the instance itself, is
			// on the stack. A dot-style call with no arguments therefore fails here.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			obj.Initialize();
			// Returning 0 tells Lua that nothing was pushed, so the call yields no values.
			return 0;
		}
		catch (Exception e)
		{
			// toluaL_exception converts the C# exception into a Lua error, and its return value is
			// handed back in place of a result count.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int WriteNumberToFile(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			// luaL_checknumber yields a double, and the cast to int truncates toward zero: a Lua
			// value of 7.9 arrives as 7 and -2.5 as -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			obj.WriteNumberToFile(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReadNumberFromFile(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string o = obj.ReadNumberFromFile(arg0);
			// The string from the instance method is pushed as the single return value that Lua
			// receives.
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int WriteStringToFile(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			// The flag in stack slot 4 is read as a bool and passed through unchanged as the third
			// argument.
			bool arg2 = LuaInterface.LuaDLL.luaL_checkboolean(L, 4);
			obj.WriteStringToFile(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int ReadStringFromFile(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Slot 3 is read as a bool and becomes the second argument of ReadStringFromFile.
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			string o = obj.ReadStringFromFile(arg0, arg1);
			LuaInterface.LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAssetSingle(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.Object o = obj.LoadAssetSingle(arg0, arg1);
			// Push wraps the returned UnityEngine.Object for Lua, and the count of 1 makes it the
			// call's only result.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadPrefabSingle(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			string arg1 = LuaInterface.ToLua.CheckString(L, 3);
			UnityEngine.GameObject o = obj.LoadPrefabSingle(arg0, arg1);
			// The GameObject is cast up to UnityEngine.Object so that the Push overload for Unity
			// objects is chosen at compile time.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadPrefab(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Slot 3 must be a Lua array of strings, converted to string[]. Slot 4 must be a Lua
			// function, whose LuaFunction reference goes to LoadPrefab as is, while this wrapper
			// itself pushes nothing.
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			obj.LoadPrefab(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAssetsAsync(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			// Same argument shape as LoadPrefab: a string, a string array from a Lua table, and a
			// Lua function passed straight to LoadAssetsAsync.
			string[] arg1 = LuaInterface.ToLua.CheckStringArray(L, 3);
			LuaInterface.LuaFunction arg2 = LuaInterface.ToLua.CheckLuaFunction(L, 4);
			obj.LoadAssetsAsync(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int LoadAssetBundle(IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LuaFramework.ResourceManager obj = (LuaFramework.ResourceManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ResourceManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			UnityEngine.AssetBundle o = obj.LoadAssetBundle(arg0);
			// The AssetBundle is pushed through the UnityEngine.Object overload, giving Lua one
			// return value.
			LuaInterface.ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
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
			// ToObject does no type check, unlike CheckObject. A non-Unity operand makes this cast
			// throw, and the catch below reports that as a Lua error, while nil becomes null.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object's own == operator is used, so an object that Unity has destroyed
			// compares equal to nil.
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
