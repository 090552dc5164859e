/*
 * Makes Framework.ResDependData usable from Lua through tolua. Register builds a Lua class table
 * whose entries point at the static callbacks below. Each callback reads its arguments from the
 * Lua stack, calls the matching instance method and pushes any result back. Each returns the
 * number of values it pushed, and any C# exception becomes a Lua error, so none escapes into
 * native Lua code. Register has to run on the LuaState before Lua code uses the class.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Framework_ResDependDataWrap
{
	public static void Register(LuaState L)
	{
		// Every RegFunction between BeginClass and EndClass goes into this class's table, so the
		// three calls must stay in this order.
		L.BeginClass(typeof(Framework.ResDependData), typeof(System.Object), null);
		L.RegFunction("GetAllDependData", GetAllDependData);
		L.RegFunction("Add", Add);
		L.RegFunction("AddDepend", AddDepend);
		L.RegFunction("GetDepends", GetDepends);
		L.RegFunction("RemoveRedundantDepends", RemoveRedundantDepends);
		L.RegFunction("Decode", Decode);
		L.RegFunction("Encode", Encode);
		L.RegFunction("New", _CreateFramework_ResDependData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a target native Lua can call back in AOT builds;
	/// every callback in these wrappers carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_ResDependData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only an empty call constructs: New(x) with any argument raises a Lua error instead
			// of ignoring the extra value.
			if (count == 0)
			{
				Framework.ResDependData obj = new Framework.ResDependData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.ResDependData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllDependData(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ResDependData obj = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 1);
			Dictionary<string, List<string>> o = obj.GetAllDependData();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ResDependData obj = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 1);
			Framework.ResDependData arg0 = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 2);
			obj.Add(arg0);
			// Add only changes obj, so the callback returns 0 and Lua gets no value back.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddDepend(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Both overloads take three values, so the type at position 3 picks one: a string
			// takes this branch and a List<string> the next. Any other type, or any other count,
			// ends in the error.
			if (count == 3 && TypeChecker.CheckTypes<string>(L, 3))
			{
				Framework.ResDependData obj = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// An unchecked ToString is enough because CheckTypes has already confirmed
				// position 3 is a string; positions 1 and 2 are still checked one by one.
				string arg1 = ToLua.ToString(L, 3);
				obj.AddDepend(arg0, arg1);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes<List<string>>(L, 3))
			{
				Framework.ResDependData obj = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 1);
				string arg0 = ToLua.CheckString(L, 2);
				// Position 3 was type-checked above, so a plain ToObject and cast is used here.
				List<string> arg1 = (List<string>)ToLua.ToObject(L, 3);
				obj.AddDepend(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.ResDependData.AddDepend");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDepends(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ResDependData obj = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			List<string> o = obj.GetDepends(arg0);
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveRedundantDepends(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ResDependData obj = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 1);
			obj.RemoveRedundantDepends();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Decode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ResDependData obj = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 1);
			// The second argument must convert to a byte buffer. Decode fills obj in place and
			// nothing is pushed.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.Decode(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Encode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ResDependData obj = (Framework.ResDependData)ToLua.CheckObject<Framework.ResDependData>(L, 1);
			byte[] o = obj.Encode();
			// The bytes from Encode are the single value returned to Lua.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
