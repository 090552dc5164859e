/*
 * Exposes UILayer to Lua as a MonoBehaviour with AddChild and RemoveChild. Each takes the layer as
 * receiver and a Transform as the child, and the calls go straight through with no state kept
 * here.
 */
using System;
using LuaInterface;

public class Framework_UILayerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.UILayer), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("AddChild", AddChild);
		L.RegFunction("RemoveChild", RemoveChild);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddChild(IntPtr L)
	{
		try
		{
			// Three values in order: the layer, the child Transform and a boolean.
			// layer:AddChild(t) without the flag fails this check.
			ToLua.CheckArgsCount(L, 3);
			Framework.UILayer obj = (Framework.UILayer)ToLua.CheckObject<Framework.UILayer>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.AddChild(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveChild(IntPtr L)
	{
		try
		{
			// RemoveChild takes no flag, only the layer and the Transform, so passing the AddChild
			// flag here is an argument-count error.
			ToLua.CheckArgsCount(L, 2);
			Framework.UILayer obj = (Framework.UILayer)ToLua.CheckObject<Framework.UILayer>(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.RemoveChild(arg0);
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
