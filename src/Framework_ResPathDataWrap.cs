/*
 * Makes Framework.ResPathData usable from Lua. Register fills its class table with lookup, merge
 * and byte-serialization methods plus a no-argument constructor. Each static callback demands an
 * exact argument count, checks types, forwards to the instance and pushes any result. C#
 * exceptions are caught and turned into Lua errors. GetBundleName and ContainsBundleName push a
 * native Lua string and boolean, while GetAllDatas pushes the Dictionary through PushSealed.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Framework_ResPathDataWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.ResPathData), typeof(System.Object), null);
		L.RegFunction("GetAllDatas", GetAllDatas);
		L.RegFunction("Add", Add);
		L.RegFunction("AddBundleName", AddBundleName);
		L.RegFunction("GetBundleName", GetBundleName);
		L.RegFunction("ContainsBundleName", ContainsBundleName);
		L.RegFunction("Decode", Decode);
		L.RegFunction("Encode", Encode);
		L.RegFunction("New", _CreateFramework_ResPathData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_ResPathData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the empty call constructs; New with any argument raises a Lua error.
			if (count == 0)
			{
				Framework.ResPathData obj = new Framework.ResPathData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.ResPathData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllDatas(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.ResPathData obj = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 1);
			Dictionary<string, string> o = obj.GetAllDatas();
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
			// Exactly two values are required: the instance and another ResPathData passed to its
			// Add.
			ToLua.CheckArgsCount(L, 2);
			Framework.ResPathData obj = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 1);
			Framework.ResPathData arg0 = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddBundleName(IntPtr L)
	{
		try
		{
			// Three values are required: the instance, then two strings checked in order. Either
			// one not being a string raises an error before AddBundleName runs.
			ToLua.CheckArgsCount(L, 3);
			Framework.ResPathData obj = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.AddBundleName(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBundleName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ResPathData obj = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string o = obj.GetBundleName(arg0);
			// The result goes back as a native Lua string, not a wrapped object.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContainsBundleName(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.ResPathData obj = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			bool o = obj.ContainsBundleName(arg0);
			// The result is pushed as a Lua boolean, so Lua can test it directly in a condition.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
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
			Framework.ResPathData obj = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 1);
			// The second argument must convert to a byte buffer. Decode changes obj in place and
			// returns nothing to Lua.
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
			Framework.ResPathData obj = (Framework.ResPathData)ToLua.CheckObject<Framework.ResPathData>(L, 1);
			byte[] o = obj.Encode();
			// The encoded byte[] is the single value handed back to Lua.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
