/*
 * Exposes Framework.YShaderUtils to Lua with System.Object as its base. SetResource, Clear and
 * Find are static members, so none of their callbacks reads a receiver. New builds an instance
 * only when it is called with no arguments.
 */
using System;
using LuaInterface;

public class Framework_YShaderUtilsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.YShaderUtils), typeof(System.Object), null);
		L.RegFunction("SetResource", SetResource);
		L.RegFunction("Clear", Clear);
		L.RegFunction("Find", Find);
		L.RegFunction("New", _CreateFramework_YShaderUtils);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_YShaderUtils(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.YShaderUtils obj = new Framework.YShaderUtils();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.YShaderUtils.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetResource(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The single argument is the YResource handed to the static SetResource, not a
			// receiver.
			Framework.YResource arg0 = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			Framework.YShaderUtils.SetResource(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Clear(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			Framework.YShaderUtils.Clear();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// Find takes the string argument, and its UnityEngine.Shader result is pushed as the
			// one return value.
			UnityEngine.Shader o = Framework.YShaderUtils.Find(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
