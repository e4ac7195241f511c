/*
 * Exposes the FishModel MonoBehaviour to Lua scripts through the LuaInterface binding layer.
 * Register opens a Lua class for FishModel with MonoBehaviour as its base, attaches nine instance
 * methods, an equality and a tostring metamethod, and fifteen properties backed by getter and
 * setter pairs, then closes the class. Every callback follows one contract: it reads its receiver
 * from Lua stack slot 1 and any argument from slot 2, calls straight into FishModel, pushes at
 * most one result, and returns how many values it pushed. Each callback catches any C# exception
 * and returns whatever toluaL_exception returns for it, so no exception leaves a callback
 * directly.
 */
using System;
using UnityEngine;

/// <summary>
/// Holds no state of its own; every member is static and works only on the FishModel instance found
/// on the Lua stack of the call.
/// </summary>
public class FishModelWrap
{
	/// <summary>
	/// Every RegFunction and RegVar call below must stay between BeginClass and EndClass, because
	/// each one attaches its name to the class that BeginClass opened.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Passing MonoBehaviour as the base type links this class to that type's binding; null is
		// passed as the third argument.
		L.BeginClass(typeof(FishModel), typeof(UnityEngine.MonoBehaviour), null);
		// Each registered method is called from Lua with colon syntax, such as fish:Update(), so
		// the fish arrives as argument 1.
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(FishModelWrap.Update));
		L.RegFunction("FishDeadAction", new LuaInterface.LuaCSFunction(FishModelWrap.FishDeadAction));
		L.RegFunction("FishColliderEnabled", new LuaInterface.LuaCSFunction(FishModelWrap.FishColliderEnabled));
		L.RegFunction("DieAnimationEnd", new LuaInterface.LuaCSFunction(FishModelWrap.DieAnimationEnd));
		L.RegFunction("FishReleaseAction", new LuaInterface.LuaCSFunction(FishModelWrap.FishReleaseAction));
		L.RegFunction("FishAnimationCallBack", new LuaInterface.LuaCSFunction(FishModelWrap.FishAnimationCallBack));
		L.RegFunction("FishDelayDestroy", new LuaInterface.LuaCSFunction(FishModelWrap.FishDelayDestroy));
		L.RegFunction("OnReused", new LuaInterface.LuaCSFunction(FishModelWrap.OnReused));
		L.RegFunction("OnRecycle", new LuaInterface.LuaCSFunction(FishModelWrap.OnRecycle));
		// Lua == between two FishModel values goes through op_Equality, which uses Unity's Object
		// comparison instead of raw userdata identity.
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(FishModelWrap.op_Equality));
		// Uses the shared ToLua.op_ToString helper rather than a FishModel-specific one.
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter: reading fish.FishIndex in Lua runs
		// get_FishIndex, and assigning it runs set_FishIndex.
		L.RegVar("FishIndex", new LuaInterface.LuaCSFunction(FishModelWrap.get_FishIndex), new LuaInterface.LuaCSFunction(FishModelWrap.set_FishIndex));
		L.RegVar("tagerRotation", new LuaInterface.LuaCSFunction(FishModelWrap.get_tagerRotation), new LuaInterface.LuaCSFunction(FishModelWrap.set_tagerRotation));
		L.RegVar("rotateSpeed", new LuaInterface.LuaCSFunction(FishModelWrap.get_rotateSpeed), new LuaInterface.LuaCSFunction(FishModelWrap.set_rotateSpeed));
		L.RegVar("moveSpeed", new LuaInterface.LuaCSFunction(FishModelWrap.get_moveSpeed), new LuaInterface.LuaCSFunction(FishModelWrap.set_moveSpeed));
		L.RegVar("isDead", new LuaInterface.LuaCSFunction(FishModelWrap.get_isDead), new LuaInterface.LuaCSFunction(FishModelWrap.set_isDead));
		L.RegVar("isHook", new LuaInterface.LuaCSFunction(FishModelWrap.get_isHook), new LuaInterface.LuaCSFunction(FishModelWrap.set_isHook));
		L.RegVar("isHitEffect", new LuaInterface.LuaCSFunction(FishModelWrap.get_isHitEffect), new LuaInterface.LuaCSFunction(FishModelWrap.set_isHitEffect));
		L.RegVar("DeadCallBack", new LuaInterface.LuaCSFunction(FishModelWrap.get_DeadCallBack), new LuaInterface.LuaCSFunction(FishModelWrap.set_DeadCallBack));
		L.RegVar("AnimationCallBack", new LuaInterface.LuaCSFunction(FishModelWrap.get_AnimationCallBack), new LuaInterface.LuaCSFunction(FishModelWrap.set_AnimationCallBack));
		L.RegVar("HitCallBack", new LuaInterface.LuaCSFunction(FishModelWrap.get_HitCallBack), new LuaInterface.LuaCSFunction(FishModelWrap.set_HitCallBack));
		L.RegVar("fishHP", new LuaInterface.LuaCSFunction(FishModelWrap.get_fishHP), new LuaInterface.LuaCSFunction(FishModelWrap.set_fishHP));
		L.RegVar("fishPrize", new LuaInterface.LuaCSFunction(FishModelWrap.get_fishPrize), new LuaInterface.LuaCSFunction(FishModelWrap.set_fishPrize));
		L.RegVar("hitPlayerId", new LuaInterface.LuaCSFunction(FishModelWrap.get_hitPlayerId), new LuaInterface.LuaCSFunction(FishModelWrap.set_hitPlayerId));
		L.RegVar("fishScore", new LuaInterface.LuaCSFunction(FishModelWrap.get_fishScore), new LuaInterface.LuaCSFunction(FishModelWrap.set_fishScore));
		L.RegVar("changedDirection", new LuaInterface.LuaCSFunction(FishModelWrap.get_changedDirection), new LuaInterface.LuaCSFunction(FishModelWrap.set_changedDirection));
		L.EndClass();
	}

	/// <summary>
	/// Marks the method for use as a native LuaCSFunction callback; every wrapper in this class
	/// carries the same attribute.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int Update(IntPtr L)
	{
		int result;
		try
		{
			// The stack must hold exactly one value, the receiver; calling fish.Update() without
			// self, or passing an extra argument, throws here and the exception is handled by the
			// catch below.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Unlike the property accessors, method wrappers check the receiver's type through
			// CheckObject instead of a plain cast.
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			fishModel.Update();
			// Zero means nothing was pushed, so the Lua call yields no values.
			result = 0;
		}
		catch (Exception e)
		{
			// Any exception from the argument checks or from FishModel.Update itself ends up here;
			// the wrapper returns what toluaL_exception gives back.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FishDeadAction(IntPtr L)
	{
		int result;
		try
		{
			// Same shape as Update: the receiver is the only argument and no result is returned.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			fishModel.FishDeadAction();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FishColliderEnabled(IntPtr L)
	{
		int result;
		try
		{
			// Takes no flag argument: the call forwards no value beyond the receiver, and nothing
			// is returned.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			fishModel.FishColliderEnabled();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int DieAnimationEnd(IntPtr L)
	{
		int result;
		try
		{
			// One-argument, no-result wrapper, identical in structure to the ones above.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			fishModel.DieAnimationEnd();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FishReleaseAction(IntPtr L)
	{
		int result;
		try
		{
			// Receiver-only call; the forwarded method returns nothing to Lua.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			fishModel.FishReleaseAction();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FishAnimationCallBack(IntPtr L)
	{
		int result;
		try
		{
			// Receiver-only call with no results.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			fishModel.FishAnimationCallBack();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int FishDelayDestroy(IntPtr L)
	{
		int result;
		try
		{
			// The only method wrapper with a second argument, so it needs exactly two stack
			// values: the fish and the delay.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			// luaL_checknumber returns a double, which is narrowed to float here; a numeric string
			// such as "2.5" is also accepted by the standard Lua check, while a non-number value
			// fails the check.
			float delayTime = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The delay is passed through unchanged; this wrapper applies no range check, so zero
			// or negative values reach FishDelayDestroy as they are.
			fishModel.FishDelayDestroy(delayTime);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnReused(IntPtr L)
	{
		int result;
		try
		{
			// Receiver-only call with no results.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			fishModel.OnReused();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int OnRecycle(IntPtr L)
	{
		int result;
		try
		{
			// Receiver-only call with no results.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			FishModel fishModel = (FishModel)LuaInterface.ToLua.CheckObject(L, 1, typeof(FishModel));
			fishModel.OnRecycle();
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int op_Equality(IntPtr L)
	{
		int result;
		try
		{
			// __eq always receives two operands, one per stack slot.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check; a value that is not a UnityEngine.Object makes the cast
			// throw InvalidCastException, which goes to the catch.
			UnityEngine.Object left = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object right = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's overloaded == treats a destroyed object as equal to null, so two distinct
			// fish that have both been destroyed compare as equal here.
			bool b = left == right;
			LuaInterface.LuaDLL.lua_pushboolean(L, b);
			// One boolean was pushed, so one value is returned to Lua.
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, null);
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_FishIndex(IntPtr L)
	{
		// Declared outside the try so that the catch can tell whether the receiver lookup returned
		// anything.
		object obj = null;
		int result;
		try
		{
			// Property accessors use ToObject and a plain cast instead of CheckObject; a nil
			// receiver yields null, and the member access on the next line then throws
			// NullReferenceException.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			int fishIndex = fishModel.FishIndex;
			// The int is pushed as a Lua integer.
			LuaInterface.LuaDLL.lua_pushinteger(L, fishIndex);
			result = 1;
		}
		catch (Exception e)
		{
			// A null receiver gets the fixed "attempt to index FishIndex on a nil value" message,
			// while any other failure, such as a receiver of the wrong type, keeps the exception's
			// own message.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index FishIndex on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_tagerRotation(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Vector3 is a value type, so the local holds a copy of the field taken at the moment
			// of the read.
			UnityEngine.Vector3 tagerRotation = fishModel.tagerRotation;
			// Pushed through ToLua.Push rather than a raw LuaDLL call, since a Vector3 is not a
			// primitive Lua type.
			LuaInterface.ToLua.Push(L, tagerRotation);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index tagerRotation on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_rotateSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// The float is widened to the double that lua_pushnumber takes, which loses no
			// precision.
			float rotateSpeed = fishModel.rotateSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, rotateSpeed);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index rotateSpeed on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_moveSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			float moveSpeed = fishModel.moveSpeed;
			LuaInterface.LuaDLL.lua_pushnumber(L, moveSpeed);
			result = 1;
		}
		catch (Exception e)
		{
			// Same nil-versus-other message choice as every accessor, with the property name built
			// into the fixed text.
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index moveSpeed on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isDead(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			bool isDead = fishModel.isDead;
			// Pushed as a native Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, isDead);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isDead on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isHook(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			bool isHook = fishModel.isHook;
			// Same read-and-push pattern as isDead.
			LuaInterface.LuaDLL.lua_pushboolean(L, isHook);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isHook on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_isHitEffect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			bool isHitEffect = fishModel.isHitEffect;
			// Same read-and-push pattern as isDead.
			LuaInterface.LuaDLL.lua_pushboolean(L, isHitEffect);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isHitEffect on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_DeadCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Returns whatever LuaFunction is currently stored on the fish; the wrapper does not
			// check it before pushing.
			LuaInterface.LuaFunction deadCallBack = fishModel.DeadCallBack;
			LuaInterface.ToLua.Push(L, deadCallBack);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index DeadCallBack on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_AnimationCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Same pattern as DeadCallBack: the stored LuaFunction is pushed back to the caller.
			LuaInterface.LuaFunction animationCallBack = fishModel.AnimationCallBack;
			LuaInterface.ToLua.Push(L, animationCallBack);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AnimationCallBack on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_HitCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Same pattern as DeadCallBack for the hit callback slot.
			LuaInterface.LuaFunction hitCallBack = fishModel.HitCallBack;
			LuaInterface.ToLua.Push(L, hitCallBack);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index HitCallBack on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fishHP(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			int fishHp = fishModel.fishHP;
			// Read as an int and pushed as a Lua integer, like FishIndex.
			LuaInterface.LuaDLL.lua_pushinteger(L, fishHp);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index fishHP on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fishPrize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			int fishPrize = fishModel.fishPrize;
			// Integer property with the same push path as fishHP.
			LuaInterface.LuaDLL.lua_pushinteger(L, fishPrize);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index fishPrize on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_hitPlayerId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			string hitPlayerId = fishModel.hitPlayerId;
			// The only string-typed property; it is pushed through lua_pushstring.
			LuaInterface.LuaDLL.lua_pushstring(L, hitPlayerId);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index hitPlayerId on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_fishScore(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			int fishScore = fishModel.fishScore;
			// Integer property with the same push path as fishHP.
			LuaInterface.LuaDLL.lua_pushinteger(L, fishScore);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index fishScore on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int get_changedDirection(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			bool changedDirection = fishModel.changedDirection;
			// Pushed as a native Lua boolean.
			LuaInterface.LuaDLL.lua_pushboolean(L, changedDirection);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index changedDirection on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_FishIndex(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			// Setters read the receiver the same way the getters do and do not call
			// CheckArgsCount; the new value is expected in slot 2.
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// The double from Lua is cast to int, which truncates toward zero: 3.9 becomes 3 and
			// -2.7 becomes -2; in C#'s default unchecked context, a value outside the int range
			// gives an unspecified result rather than an error.
			int fishIndex = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			// The value is read before this assignment, so with a nil receiver the number check on
			// slot 2 runs first, and only then does this line throw NullReferenceException.
			fishModel.FishIndex = fishIndex;
			// Setters push nothing and return zero.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index FishIndex on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_tagerRotation(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Uses ToVector3 rather than a Check-prefixed reader; the whole vector is replaced at
			// once.
			Vector3 tagerRotation = LuaInterface.ToLua.ToVector3(L, 2);
			fishModel.tagerRotation = tagerRotation;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index tagerRotation on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_rotateSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// The double is narrowed to float; for example, 0.1 from Lua is stored as the nearest
			// float value.
			float rotateSpeed = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			fishModel.rotateSpeed = rotateSpeed;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index rotateSpeed on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_moveSpeed(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Same double-to-float narrowing as rotateSpeed.
			float moveSpeed = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			fishModel.moveSpeed = moveSpeed;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index moveSpeed on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isDead(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Read through luaL_checkboolean, the checked boolean reader, rather than a loose
			// truthiness test.
			bool isDead = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			fishModel.isDead = isDead;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isDead on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isHook(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Checked boolean read, as for isDead.
			bool isHook = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			fishModel.isHook = isHook;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isHook on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_isHitEffect(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Checked boolean read, as for isDead.
			bool isHitEffect = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			fishModel.isHitEffect = isHitEffect;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index isHitEffect on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_DeadCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// CheckLuaFunction reads slot 2 as a LuaFunction, which then replaces whatever
			// callback the fish held before.
			LuaInterface.LuaFunction deadCallBack = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			fishModel.DeadCallBack = deadCallBack;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index DeadCallBack on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_AnimationCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Same replacement behaviour as DeadCallBack for the animation callback slot.
			LuaInterface.LuaFunction animationCallBack = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			fishModel.AnimationCallBack = animationCallBack;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index AnimationCallBack on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_HitCallBack(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Same replacement behaviour as DeadCallBack for the hit callback slot.
			LuaInterface.LuaFunction hitCallBack = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			fishModel.HitCallBack = hitCallBack;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index HitCallBack on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fishHP(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Truncating int cast as in set_FishIndex; for example, an HP of 10.5 from Lua is
			// stored as 10.
			int fishHp = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			fishModel.fishHP = fishHp;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index fishHP on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fishPrize(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Truncating int cast as in set_FishIndex.
			int fishPrize = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			fishModel.fishPrize = fishPrize;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index fishPrize on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_hitPlayerId(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// CheckString reads slot 2 as the new string value.
			string hitPlayerId = LuaInterface.ToLua.CheckString(L, 2);
			fishModel.hitPlayerId = hitPlayerId;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index hitPlayerId on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_fishScore(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Truncating int cast as in set_FishIndex.
			int fishScore = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			fishModel.fishScore = fishScore;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index fishScore on a nil value");
		}
		return result;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	private static int set_changedDirection(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = LuaInterface.ToLua.ToObject(L, 1);
			FishModel fishModel = (FishModel)obj;
			// Checked boolean read, as for isDead; this is the last property that Register wires
			// up.
			bool changedDirection = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			fishModel.changedDirection = changedDirection;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaInterface.LuaDLL.toluaL_exception(L, e, (obj != null) ? e.Message : "attempt to index changedDirection on a nil value");
		}
		return result;
	}
}
