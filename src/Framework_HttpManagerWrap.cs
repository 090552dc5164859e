/*
 * Exposes Framework.HttpManager to Lua through tolua. Register declares the class under its
 * Singleton base and binds a constructor, Request and tostring. Each bound function is a Lua C
 * callback: it reads its arguments from the Lua stack, calls the C# member and returns how many
 * results it pushed. Any C# exception is turned into a Lua error by toluaL_exception rather than
 * escaping the callback.
 */
using System;
using LuaInterface;

public class Framework_HttpManagerWrap
{
	/// <summary>
	/// RegFunction calls only belong to the class opened by BeginClass, so any new binding has to
	/// go between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(Framework.HttpManager), typeof(Framework.Singleton<Framework.HttpManager>), null);
		L.RegFunction("Request", Request);
		L.RegFunction("New", _CreateFramework_HttpManager);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_HttpManager(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an instance; HttpManager.New(x) with any
			// argument raises the ctor error below.
			if (count == 0)
			{
				Framework.HttpManager obj = new Framework.HttpManager();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.HttpManager.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Request(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is picked by argument count, self included. mgr:Request(req) gives 2.
			// mgr:Request(req, cb) gives 3, with cb converted to an Action<HttpResponse>.
			// mgr:Request(req, fn, t) gives 4, passing fn as a LuaFunction and t as a LuaTable.
			if (count == 2)
			{
				Framework.HttpManager obj = (Framework.HttpManager)ToLua.CheckObject<Framework.HttpManager>(L, 1);
				Framework.HttpRequest arg0 = (Framework.HttpRequest)ToLua.CheckObject<Framework.HttpRequest>(L, 2);
				obj.Request(arg0);
				// Request pushes nothing back, so 0 tells Lua there are no results.
				return 0;
			}
			else if (count == 3)
			{
				Framework.HttpManager obj = (Framework.HttpManager)ToLua.CheckObject<Framework.HttpManager>(L, 1);
				Framework.HttpRequest arg0 = (Framework.HttpRequest)ToLua.CheckObject<Framework.HttpRequest>(L, 2);
				System.Action<Framework.HttpResponse> arg1 = (System.Action<Framework.HttpResponse>)ToLua.CheckDelegate<System.Action<Framework.HttpResponse>>(L, 3);
				obj.Request(arg0, arg1);
				return 0;
			}
			else if (count == 4)
			{
				Framework.HttpManager obj = (Framework.HttpManager)ToLua.CheckObject<Framework.HttpManager>(L, 1);
				Framework.HttpRequest arg0 = (Framework.HttpRequest)ToLua.CheckObject<Framework.HttpRequest>(L, 2);
				LuaFunction arg1 = ToLua.CheckLuaFunction(L, 3);
				LuaTable arg2 = ToLua.CheckLuaTable(L, 4);
				obj.Request(arg0, arg1, arg2);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: Framework.HttpManager.Request");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
