/*
 * Exposes UnityEngine.Component to Lua under UnityEngine.Object, with __tostring and read-only
 * gameObject and transform properties.
 */
using System;
using LuaInterface;

public class UnityEngine_ComponentWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Component), typeof(UnityEngine.Object), null);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("gameObject", get_gameObject, null);
		L.RegVar("transform", get_transform, null);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_gameObject(IntPtr L)
	{
		object o = null;

		try
		{
			// o is assigned before the cast, so the catch still gets the receiver when the cast or
			// the property read throws.
			o = ToLua.ToObject(L, 1);
			UnityEngine.GameObject ret = ((UnityEngine.Component)o).gameObject;
			// PushSealed is used here because GameObject is a sealed class, while transform below
			// goes through the general Push.
			ToLua.PushSealed(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index gameObject on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_transform(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((UnityEngine.Component)o).transform;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index transform on a nil value");
		}
	}
}
