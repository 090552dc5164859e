/*
 * Binds the static Transform helpers of TransformUtil to Lua. Scripts can set world or local
 * position, read, set, multiply or reverse scale, and reorder Z by Y, each with a single call. The
 * helpers are static, so Lua calls them with dot syntax and the Transform is argument 1 rather
 * than a receiver. Each helper callback checks the exact argument count, narrows Lua numbers to
 * float and forwards them. Among the helpers, only the GetScale family pushes a result back. Any
 * C# exception, including a failed argument check, reaches Lua as an ordinary error.
 */
using System;
using LuaInterface;

public class Framework_TransformUtilWrap
{
	public static void Register(LuaState L)
	{
		// A null name lets ToLua take the Lua name from the type, and System.Object as base gives
		// the class no inherited Unity members.
		L.BeginClass(typeof(Framework.TransformUtil), typeof(System.Object), null);
		L.RegFunction("SetPosition", SetPosition);
		L.RegFunction("SetPositionXY", SetPositionXY);
		L.RegFunction("SetPositionX", SetPositionX);
		L.RegFunction("SetPositionY", SetPositionY);
		L.RegFunction("SetPositionZ", SetPositionZ);
		L.RegFunction("SetLocalPosition", SetLocalPosition);
		L.RegFunction("SetLocalPositionXY", SetLocalPositionXY);
		L.RegFunction("SetLocalPositionX", SetLocalPositionX);
		L.RegFunction("SetLocalPositionY", SetLocalPositionY);
		L.RegFunction("SetLocalPositionZ", SetLocalPositionZ);
		L.RegFunction("GetScale", GetScale);
		L.RegFunction("GetScaleX", GetScaleX);
		L.RegFunction("GetScaleY", GetScaleY);
		L.RegFunction("SetScale", SetScale);
		L.RegFunction("SetScaleXY", SetScaleXY);
		L.RegFunction("SetScaleX", SetScaleX);
		L.RegFunction("SetScaleY", SetScaleY);
		L.RegFunction("SetScaleZ", SetScaleZ);
		L.RegFunction("MulScale", MulScale);
		L.RegFunction("MulScaleXY", MulScaleXY);
		L.RegFunction("MulScaleX", MulScaleX);
		L.RegFunction("MulScaleY", MulScaleY);
		L.RegFunction("MulScaleZ", MulScaleZ);
		L.RegFunction("ReverseScaleX", ReverseScaleX);
		L.RegFunction("ReverseScaleY", ReverseScaleY);
		L.RegFunction("ReverseScaleZ", ReverseScaleZ);
		L.RegFunction("ReorderPositionZByY", ReorderPositionZByY);
		// New is the only entry that creates an object; every other function is static and does
		// not use an instance.
		L.RegFunction("New", _CreateFramework_TransformUtil);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_TransformUtil(IntPtr L)
	{
		try
		{
			// lua_gettop counts every value passed, so TransformUtil.New() gives 0, while
			// TransformUtil.New(1) gives 1 and falls to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.TransformUtil obj = new Framework.TransformUtil();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// luaL_throw raises a Lua error carrying this message, so New with arguments never
				// returns an object.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.TransformUtil.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		try
		{
			// Four values: the Transform followed by x, y and z. TransformUtil.SetPosition(t, 1,
			// 2) supplies only three and fails here before any value is read.
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// luaL_checknumber returns a double and the cast narrows it to float, so 0.1 arrives
			// as 0.100000001. A numeric string such as "3" is converted, while a non-numeric
			// argument raises a Lua error for that position.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			Framework.TransformUtil.SetPosition(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			// An exception thrown by the helper itself surfaces in Lua as an error carrying the C#
			// message, rather than crashing the native caller.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPositionXY(IntPtr L)
	{
		try
		{
			// Three values: the Transform plus x and y; the helper receives only these two
			// components.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Every number is checked before the helper runs, so a bad y leaves the Transform
			// unmoved.
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			Framework.TransformUtil.SetPositionXY(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPositionX(IntPtr L)
	{
		try
		{
			// Two values: the Transform and the single new x coordinate.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetPositionX(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPositionY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetPositionY(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPositionZ(IntPtr L)
	{
		try
		{
			// Same two-value shape as SetPositionX and SetPositionY, with the number routed to Z.
			ToLua.CheckArgsCount(L, 2);
			// The count check above and these index reads encode the same two-value shape, so
			// changing one means changing the other.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetPositionZ(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPosition(IntPtr L)
	{
		try
		{
			// The local-position variants match the world-position ones in argument count and
			// order; only the TransformUtil method called differs.
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			Framework.TransformUtil.SetLocalPosition(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPositionXY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			Framework.TransformUtil.SetLocalPositionXY(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPositionX(IntPtr L)
	{
		try
		{
			// Passing both x and y here fails the count check; that shape belongs to
			// SetLocalPositionXY.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetLocalPositionX(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPositionY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetLocalPositionY(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetLocalPositionZ(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetLocalPositionZ(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			UnityEngine.Vector3 o = Framework.TransformUtil.GetScale(arg0);
			// ToLua.Push for a Vector3 hands Lua a vector value, so the caller gets all three
			// scale components in one result; returning 1 tells Lua that one value was pushed.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScaleX(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = Framework.TransformUtil.GetScaleX(arg0);
			// The float widens back to a Lua number, which is the single result announced by
			// returning 1.
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetScaleY(IntPtr L)
	{
		try
		{
			// Same shape as GetScaleX. No GetScaleZ is registered, so Lua reads Z through
			// GetScale.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float o = Framework.TransformUtil.GetScaleY(arg0);
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScale(IntPtr L)
	{
		try
		{
			// Three absolute scale components follow the Transform in x, y, z order; for example,
			// SetScale(t, 2, 2, 1) passes 2, 2 and 1 straight through.
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			float arg3 = (float)LuaDLL.luaL_checknumber(L, 4);
			Framework.TransformUtil.SetScale(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScaleXY(IntPtr L)
	{
		try
		{
			// Only x and y are read from Lua here; no Z value is passed to the helper.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			Framework.TransformUtil.SetScaleXY(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScaleX(IntPtr L)
	{
		try
		{
			// The three single-axis setters share one shape: the Transform, then one number.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetScaleX(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScaleY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetScaleY(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetScaleZ(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.SetScaleZ(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MulScale(IntPtr L)
	{
		try
		{
			// MulScale takes one factor, not three: the Transform and a single number, so
			// MulScale(t, 2) is the only accepted form.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.MulScale(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MulScaleXY(IntPtr L)
	{
		try
		{
			// MulScaleXY also takes a single factor rather than separate x and y factors;
			// MulScaleXY(t, 2, 3) fails the two-argument check.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.MulScaleXY(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MulScaleX(IntPtr L)
	{
		try
		{
			// The per-axis multipliers share the same Transform-plus-one-factor shape, and the
			// factor is narrowed to float like every other number here.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.MulScaleX(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MulScaleY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.MulScaleY(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int MulScaleZ(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			Framework.TransformUtil.MulScaleZ(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReverseScaleX(IntPtr L)
	{
		try
		{
			// Only the Transform is passed and no amount is read, so whatever change ReverseScaleX
			// makes comes entirely from the helper.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			Framework.TransformUtil.ReverseScaleX(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReverseScaleY(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			Framework.TransformUtil.ReverseScaleY(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReverseScaleZ(IntPtr L)
	{
		try
		{
			// As with ReverseScaleX and ReverseScaleY, any extra argument trips the one-argument
			// check.
			ToLua.CheckArgsCount(L, 1);
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			Framework.TransformUtil.ReverseScaleZ(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReorderPositionZByY(IntPtr L)
	{
		try
		{
			// Three values: the Transform and two numbers, forwarded in stack order as arg1 then
			// arg2, so swapping them in Lua swaps them in the helper call.
			ToLua.CheckArgsCount(L, 3);
			// A wrong-typed object at index 1 is rejected by CheckObject before any number is
			// read.
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			float arg1 = (float)LuaDLL.luaL_checknumber(L, 2);
			float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
			Framework.TransformUtil.ReorderPositionZByY(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
