/*
 * Exposes AddonPackData to Lua through tolua: Register declares the class with System.Object as
 * its base and binds each Lua name to a static callback. Each callback reads the receiver from
 * stack slot 1 and its arguments after it, calls the matching C# method, pushes any result and
 * returns how many values it pushed. A C# exception becomes a Lua error through toluaL_exception.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Framework_AddonPackDataWrap
{
	/// <summary>
	/// Every RegFunction sits between BeginClass and EndClass, which open and close this class's
	/// Lua table; New maps to the constructor and __tostring to the shared ToString helper.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.AddonPackData), typeof(System.Object), null);
		L.RegFunction("GetAllPackData", GetAllPackData);
		L.RegFunction("GetAllPackageKey", GetAllPackageKey);
		L.RegFunction("Add", Add);
		L.RegFunction("AddPack", AddPack);
		L.RegFunction("RemovePack", RemovePack);
		L.RegFunction("ContainsPack", ContainsPack);
		L.RegFunction("Decode", Decode);
		L.RegFunction("Encode", Encode);
		L.RegFunction("New", _CreateFramework_AddonPackData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets AOT platforms such as iOS hand this static method to native Lua as a
	/// callback; New accepts no arguments, and any other count raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_AddonPackData(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.AddonPackData obj = new Framework.AddonPackData();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.AddonPackData.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllPackData(IntPtr L)
	{
		try
		{
			// The count includes the receiver, so 1 means a call like data:GetAllPackData() with
			// nothing else.
			ToLua.CheckArgsCount(L, 1);
			Framework.AddonPackData obj = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 1);
			Dictionary<string, string> o = obj.GetAllPackData();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAllPackageKey(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.AddonPackData obj = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 1);
			List<string> o = obj.GetAllPackageKey();
			ToLua.PushSealed(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Both the receiver and the argument must be AddonPackData objects; CheckObject raises a Lua
	/// error for any other value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Add(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AddonPackData obj = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 1);
			Framework.AddonPackData arg0 = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 2);
			obj.Add(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Framework.AddonPackData obj = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			obj.AddPack(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.AddonPackData obj = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.RemovePack(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Takes two strings after the receiver and returns the C# bool as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ContainsPack(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			Framework.AddonPackData obj = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			string arg1 = ToLua.CheckString(L, 3);
			bool o = obj.ContainsPack(arg0, arg1);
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
			Framework.AddonPackData obj = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 1);
			// The Lua argument is read as a byte array before being handed to Decode.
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
			Framework.AddonPackData obj = (Framework.AddonPackData)ToLua.CheckObject<Framework.AddonPackData>(L, 1);
			// The encoded bytes go back as the single result.
			byte[] o = obj.Encode();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
