/*
 * Exposes static helpers from Framework.FileUtil to Lua under the global table FileUtil. The path
 * and URL helpers each take one string and return one string. DeleteDirectory takes a path and
 * returns nothing. SaveFile takes a path plus byte data. Every function checks its exact argument
 * count first, and C# exceptions, such as I/O failures, surface in Lua as errors.
 */
using System;
using LuaInterface;

public class Framework_FileUtilWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("FileUtil");
		L.RegFunction("GetBundleFilePath", GetBundleFilePath);
		L.RegFunction("GetFileUrl", GetFileUrl);
		L.RegFunction("GetAppFileUrl", GetAppFileUrl);
		L.RegFunction("GetLocalShareFileUrl", GetLocalShareFileUrl);
		L.RegFunction("DeleteDirectory", DeleteDirectory);
		L.RegFunction("SaveFile", SaveFile);
		L.EndStaticLibs();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBundleFilePath(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// CheckString rejects a non-string argument with a Lua error before the C# helper is
			// reached.
			string arg0 = ToLua.CheckString(L, 1);
			string o = Framework.FileUtil.GetBundleFilePath(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFileUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Framework.FileUtil.GetFileUrl(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAppFileUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Framework.FileUtil.GetAppFileUrl(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLocalShareFileUrl(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			string o = Framework.FileUtil.GetLocalShareFileUrl(arg0);
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DeleteDirectory(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string arg0 = ToLua.CheckString(L, 1);
			// No result is pushed, so Lua gets no success flag; a failure shows up only as a
			// raised error.
			Framework.FileUtil.DeleteDirectory(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaveFile(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string arg0 = ToLua.CheckString(L, 1);
			// The second argument is converted to a byte array with CheckByteBuffer, the same
			// conversion ByteBuffer.WriteBytes uses.
			byte[] arg1 = ToLua.CheckByteBuffer(L, 2);
			Framework.FileUtil.SaveFile(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
