/*
 * Exposes the TouchKeyboardAdjuster MonoBehaviour to Lua. It binds a static Get that takes two
 * Transforms; the instance methods SetTransfContainer, Awake, Update and GetKeyboardHeight; an
 * equality operator; and a string conversion. MonoBehaviour is registered as the base, so lookups
 * of members bound for it also work on these objects. No New is registered, because a
 * MonoBehaviour is not built with a constructor, so Lua obtains an adjuster through Get. Each
 * instance call checks its argument count and that slot 1 holds a TouchKeyboardAdjuster before
 * calling through.
 */
using System;
using LuaInterface;

public class Framework_TouchKeyboardAdjusterWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::Framework.TouchKeyboardAdjuster), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Get", new LuaInterface.LuaCSFunction(Get));
		L.RegFunction("SetTransfContainer", new LuaInterface.LuaCSFunction(SetTransfContainer));
		L.RegFunction("Awake", new LuaInterface.LuaCSFunction(Awake));
		L.RegFunction("Update", new LuaInterface.LuaCSFunction(Update));
		L.RegFunction("GetKeyboardHeight", new LuaInterface.LuaCSFunction(GetKeyboardHeight));
		L.RegFunction("__eq", new LuaInterface.LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			// Get needs exactly two arguments, and both must be Transforms, or an error is raised
			// before Get runs.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			Framework.TouchKeyboardAdjuster o = Framework.TouchKeyboardAdjuster.Get(arg0, arg1);
			// The cast to UnityEngine.Object selects the Push overload meant for Unity objects.
			ToLua.Push(L, (UnityEngine.Object)o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetTransfContainer(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.TouchKeyboardAdjuster obj = (Framework.TouchKeyboardAdjuster)ToLua.CheckObject<Framework.TouchKeyboardAdjuster>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.SetTransfContainer(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Awake(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.TouchKeyboardAdjuster obj = (Framework.TouchKeyboardAdjuster)ToLua.CheckObject<Framework.TouchKeyboardAdjuster>(L, 1);
			// Calling Awake or Update from Lua runs them in addition to Unity's own calls to these
			// message methods, not in place of them.
			obj.Awake();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Update(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.TouchKeyboardAdjuster obj = (Framework.TouchKeyboardAdjuster)ToLua.CheckObject<Framework.TouchKeyboardAdjuster>(L, 1);
			obj.Update();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetKeyboardHeight(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.TouchKeyboardAdjuster obj = (Framework.TouchKeyboardAdjuster)ToLua.CheckObject<Framework.TouchKeyboardAdjuster>(L, 1);
			float o = obj.GetKeyboardHeight();
			// The float result becomes a Lua number.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject does no type check, so a value that is not a Unity object makes this cast
			// throw, and the catch reports it.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's == operator treats a destroyed object as null, so two destroyed
			// adjusters compare equal here.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
