/*
 * Exposes Framework.ResVersion to Lua as a class with a New constructor, a string conversion and
 * five read-write properties: version, url and md5 as strings, size as a 64-bit integer and
 * forceUpdate as a boolean. Register fills the class between BeginClass and EndClass on the
 * LuaState, and scripts can use the class after that. Each registered entry is then a static
 * callback that reads its arguments from the Lua stack and returns the number of values it pushed.
 * Getters take the instance from stack slot 1. Setters take the instance from slot 1 and the new
 * value from slot 2.
 */
using System;
using LuaInterface;

public class Framework_ResVersionWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(global::Framework.ResVersion), typeof(object));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateFramework_ResVersion));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// RegVar pairs a getter with a setter, so each of the five fields can be both read and
		// assigned from Lua.
		L.RegVar("version", new LuaInterface.LuaCSFunction(get_version), new LuaInterface.LuaCSFunction(set_version));
		L.RegVar("url", new LuaInterface.LuaCSFunction(get_url), new LuaInterface.LuaCSFunction(set_url));
		L.RegVar("md5", new LuaInterface.LuaCSFunction(get_md5), new LuaInterface.LuaCSFunction(set_md5));
		L.RegVar("size", new LuaInterface.LuaCSFunction(get_size), new LuaInterface.LuaCSFunction(set_size));
		L.RegVar("forceUpdate", new LuaInterface.LuaCSFunction(get_forceUpdate), new LuaInterface.LuaCSFunction(set_forceUpdate));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua call this static method as a callback on ahead-of-time
	/// compiled platforms such as IL2CPP; every other callback here carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateFramework_ResVersion(IntPtr L)
	{
		try
		{
			// lua_gettop gives the argument count, and only a call with none builds an object, so
			// ResVersion.New(x) raises the ctor error instead of ignoring x.
			int count = LuaDLL.lua_gettop(L);

			if (count == 0)
			{
				Framework.ResVersion obj = new Framework.ResVersion();
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, is the result.
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.ResVersion.New");
			}
		}
		catch (Exception e)
		{
			// Any managed exception is turned into a Lua error here, so it does not escape across
			// the native boundary.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_version(IntPtr L)
	{
		// Declared before the try so the catch can pass whatever was read to toluaL_exception
		// together with the nil-index message; it is null when slot 1 held nil.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			// A wrong type in slot 1 fails this cast, and a nil slot leaves obj null so the next
			// line throws; both cases end in the catch.
			Framework.ResVersion obj = (Framework.ResVersion)o;
			string ret = obj.version;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index version on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_url(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			string ret = obj.url;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_md5(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			string ret = obj.md5;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index md5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_size(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			// size is pushed through the int64 path rather than as a Lua number, which is a
			// double. For example, 9007199254740993 (2^53 + 1) would round to 9007199254740992 as
			// a double but keeps its exact value here.
			Int64 ret = obj.size;
			LuaDLL.tolua_pushint64(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_forceUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			bool ret = obj.forceUpdate;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceUpdate on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_version(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			// CheckString raises before the field is assigned, so a rejected value leaves the old
			// url unchanged.
			string arg0 = ToLua.CheckString(L, 2);
			obj.version = arg0;
			// Returning 0 tells Lua the assignment produces no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index version on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_url(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.url = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_md5(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			string arg0 = ToLua.CheckString(L, 2);
			obj.md5 = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index md5 on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_size(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			// Reads slot 2 through the same int64 path the getter uses, so large sizes round-trip
			// without passing through a double.
			Int64 arg0 = LuaDLL.tolua_checkint64(L, 2);
			obj.size = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index size on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_forceUpdate(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResVersion obj = (Framework.ResVersion)o;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.forceUpdate = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index forceUpdate on a nil value");
		}
	}
}
