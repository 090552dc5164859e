/*
 * Exposes a GalmeVia sprite color recorder component to Lua as a class under MonoBehaviour, with
 * __eq, __tostring and a color property that can be read and set. Each callback reads its
 * arguments from Lua stack slots, calls into C#, pushes any result and returns how many values it
 * pushed.
 */
using System;
using LuaInterface;

public class GalmeVia_SpriteColorRecorderWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(GalmeVia.SpriteColorRecorder), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("color", get_color, set_color);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Both sides are cast to UnityEngine.Object, so Unity's overloaded == operator does
			// the comparison.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_color(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Color ret = ((GalmeVia.SpriteColorRecorder)o).color;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_color(IntPtr L)
	{
		object o = null;

		try
		{
			// o is assigned before the cast, so the catch still gets the receiver when the cast or
			// the property access throws.
			o = ToLua.ToObject(L, 1);
			GalmeVia.SpriteColorRecorder obj = (GalmeVia.SpriteColorRecorder)o;
			// Color is a struct, so the slot 2 value is copied into the property; 0 is returned
			// because a setter pushes nothing.
			UnityEngine.Color arg0 = (UnityEngine.Color)ToLua.CheckObject(L, 2, typeof(UnityEngine.Color));
			obj.color = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index color on a nil value");
		}
	}
}
