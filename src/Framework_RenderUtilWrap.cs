/*
 * Exposes Framework.RenderUtil to Lua: a no-argument constructor and two static calls, each with a
 * Transform overload and a GameObject overload. The wrapper picks an overload by the argument
 * count and by TypeChecker tests on the stack. It tries the Transform form first, then the
 * GameObject form, and raises an error when neither matches.
 */
using System;
using Framework;
using LuaInterface;
using UnityEngine;

public class Framework_RenderUtilWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Framework.RenderUtil), typeof(System.Object), null);
		L.RegFunction("AdjustRendererColor", AdjustRendererColor);
		L.RegFunction("UnadjustRendererColor", UnadjustRendererColor);
		L.RegFunction("New", _CreateFramework_RenderUtil);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramework_RenderUtil(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the empty constructor is bound, so passing any argument to New raises an error.
			if (count == 0)
			{
				Framework.RenderUtil obj = new Framework.RenderUtil();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.RenderUtil.New");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AdjustRendererColor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Overloads are tried in order, Transform first. Both need exactly five values, with
			// numbers in slots 2 to 5. For example, a GameObject followed by four numbers fails
			// this test and matches the next branch.
			if (count == 5 && TypeChecker.CheckTypes<Transform, System.Single, System.Single, System.Single, System.Single>(L, 1))
			{
				Transform arg0 = (Transform)ToLua.ToObject(L, 1);
				// lua_tonumber returns a double, which is narrowed to float to match the C#
				// signature.
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 5);
				Framework.RenderUtil.AdjustRendererColor(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else if (count == 5 && TypeChecker.CheckTypes<UnityEngine.GameObject, System.Single, System.Single, System.Single, System.Single>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				float arg1 = (float)LuaDLL.lua_tonumber(L, 2);
				float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
				float arg3 = (float)LuaDLL.lua_tonumber(L, 4);
				float arg4 = (float)LuaDLL.lua_tonumber(L, 5);
				Framework.RenderUtil.AdjustRendererColor(arg0, arg1, arg2, arg3, arg4);
				return 0;
			}
			else
			{
				// Reached for any count other than five, or when the first value is neither a
				// Transform nor a GameObject.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.RenderUtil.AdjustRendererColor");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int UnadjustRendererColor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The same overload order applies with a single argument: a Transform is tested first,
			// then a GameObject.
			if (count == 1 && TypeChecker.CheckTypes<Transform>(L, 1))
			{
				Transform arg0 = (Transform)ToLua.ToObject(L, 1);
				Framework.RenderUtil.UnadjustRendererColor(arg0);
				return 0;
			}
			else if (count == 1 && TypeChecker.CheckTypes<UnityEngine.GameObject>(L, 1))
			{
				UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.ToObject(L, 1);
				Framework.RenderUtil.UnadjustRendererColor(arg0);
				return 0;
			}
			else
			{
				// Any other count or type ends here with an error naming the method.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.RenderUtil.UnadjustRendererColor");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
