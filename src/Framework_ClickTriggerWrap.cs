/*
 * Exposes the ClickTrigger component to Lua. Get obtains a trigger for a Transform,
 * AddClickListener stores a Lua callback on it, and OnPointerClick lets a script run the click
 * handler directly. Equality compares through UnityEngine.Object so destroyed components behave as
 * nil.
 */
using System;
using LuaInterface;

public class Framework_ClickTriggerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.ClickTrigger), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Get", Get);
		L.RegFunction("AddClickListener", AddClickListener);
		L.RegFunction("OnPointerClick", OnPointerClick);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The argument must be a Transform; passing a GameObject or another component raises a
			// Lua error from CheckObject.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			Framework.ClickTrigger o = Framework.ClickTrigger.Get(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddClickListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ClickTrigger obj = (Framework.ClickTrigger)ToLua.CheckObject<Framework.ClickTrigger>(L, 1);
			// CheckDelegate wraps the Lua function as a C# Action<object[]>, so the trigger can
			// call back into Lua with an array of arguments.
			System.Action<object[]> arg0 = (System.Action<object[]>)ToLua.CheckDelegate<System.Action<object[]>>(L, 2);
			obj.AddClickListener(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPointerClick(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ClickTrigger obj = (Framework.ClickTrigger)ToLua.CheckObject<Framework.ClickTrigger>(L, 1);
			// A PointerEventData has to be supplied from Lua, so a script can simulate a click
			// with event data it built itself.
			UnityEngine.EventSystems.PointerEventData arg0 = (UnityEngine.EventSystems.PointerEventData)ToLua.CheckObject<UnityEngine.EventSystems.PointerEventData>(L, 2);
			obj.OnPointerClick(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// ToObject is used instead of CheckObject so that either side may be nil. Unity's ==
			// operator then treats a destroyed object as equal to nil.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
