/*
 * Binds Framework.MonoBehaviourTrigger, a MonoBehaviour subclass, for Lua. It provides a static
 * Get taking a Transform, paired add and remove calls for start and destroy listeners, and an
 * equality operator. A Lua caller obtains the component with Get and registers a Lua function with
 * a table and optional extra values. Later it removes the listener by passing the same function
 * and table. __eq is bound so that == between two of these objects in Lua uses UnityEngine.Object
 * equality.
 */
using System;
using LuaInterface;

public class Framework_MonoBehaviourTriggerWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.MonoBehaviourTrigger), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Get", Get);
		L.RegFunction("AddStartListener", AddStartListener);
		L.RegFunction("RemoveStartListener", RemoveStartListener);
		L.RegFunction("AddDestroyListener", AddDestroyListener);
		L.RegFunction("RemoveDestroyListener", RemoveDestroyListener);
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
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			// Get is static, so slot 1 is the Transform itself, as in
			// MonoBehaviourTrigger.Get(tr); whatever Get returns is pushed.
			Framework.MonoBehaviourTrigger o = Framework.MonoBehaviourTrigger.Get(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddStartListener(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// At least three slots: self, a Lua function and a Lua table, with anything beyond
			// collected as extra values. For obj:AddStartListener(fn, t, 1, "x") the count is 5,
			// so arg2 gets 2 entries from slots 4 and 5.
			if (count >= 3)
			{
				Framework.MonoBehaviourTrigger obj = (Framework.MonoBehaviourTrigger)ToLua.CheckObject<Framework.MonoBehaviourTrigger>(L, 1);
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
				object[] arg2 = new object[count - 3];
				// ToObject does no type check, so the extra values may be of any Lua type, and nil
				// becomes null.
				for (int i = 0; i < arg2.Length; i++) arg2[i] = ToLua.ToObject(L, i + 4);
				obj.AddStartListener(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.MonoBehaviourTrigger.AddStartListener");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveStartListener(IntPtr L)
	{
		try
		{
			// Remove takes exactly the function and the table with no extra values; any other
			// count raises an error.
			ToLua.CheckArgsCount(L, 3);
			Framework.MonoBehaviourTrigger obj = (Framework.MonoBehaviourTrigger)ToLua.CheckObject<Framework.MonoBehaviourTrigger>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
			obj.RemoveStartListener(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDestroyListener(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count >= 3)
			{
				Framework.MonoBehaviourTrigger obj = (Framework.MonoBehaviourTrigger)ToLua.CheckObject<Framework.MonoBehaviourTrigger>(L, 1);
				LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
				LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
				// Same varargs handling as AddStartListener: a count of 3 gives an empty array,
				// not null.
				object[] arg2 = new object[count - 3];
				for (int i = 0; i < arg2.Length; i++) arg2[i] = ToLua.ToObject(L, i + 4);
				obj.AddDestroyListener(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.MonoBehaviourTrigger.AddDestroyListener");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveDestroyListener(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Framework.MonoBehaviourTrigger obj = (Framework.MonoBehaviourTrigger)ToLua.CheckObject<Framework.MonoBehaviourTrigger>(L, 1);
			LuaFunction arg0 = ToLua.CheckLuaFunction(L, 2);
			LuaTable arg1 = ToLua.CheckLuaTable(L, 3);
			obj.RemoveDestroyListener(arg0, arg1);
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
			// ToObject is used instead of CheckObject so either side may be nil; the cast throws
			// only for a value that is not a UnityEngine.Object.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// UnityEngine.Object's overloaded == is used, so a destroyed object compares equal to
			// nil.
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
