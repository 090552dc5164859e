/*
 * Exposes Framework.YResource to Lua through ToLua. Register builds a Lua class whose base is the
 * registered Countable class, then binds each Lua-visible name to one static callback below. Each
 * callback reads its arguments from the Lua stack at L and type-checks them. It then forwards to
 * the matching YResource static or instance member, pushes any result, and returns how many values
 * it pushed. Instance functions expect the resource itself as argument 1, so Lua calls them with
 * colon syntax. A C# exception in a callback is caught and raised as a Lua error.
 */
using System;
using LuaInterface;

public class Framework_YResourceWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the class, so every RegFunction and RegVar below attaches to YResource
		// until EndClass closes it. Passing Countable as the base links this class to the one
		// already registered for that type.
		L.BeginClass(typeof(Framework.YResource), typeof(Framework.Countable), null);
		L.RegFunction("Get", Get);
		L.RegFunction("Find", Find);
		L.RegFunction("ClearAll", ClearAll);
		L.RegFunction("Dispose", Dispose);
		L.RegFunction("AddDepend", AddDepend);
		L.RegFunction("SetAsset", SetAsset);
		L.RegFunction("SetBytes", SetBytes);
		L.RegFunction("SetText", SetText);
		L.RegFunction("SetError", SetError);
		L.RegFunction("GetAsset", GetAsset);
		L.RegFunction("GetBytes", GetBytes);
		L.RegFunction("GetText", GetText);
		L.RegFunction("ResetWhenError", ResetWhenError);
		// New and Get take the same three arguments. New always constructs a fresh YResource,
		// while Get leaves the choice to YResource.Get.
		L.RegFunction("New", _CreateFramework_YResource);
		// __tostring lets Lua's tostring() describe the C# object through the shared ToLua helper.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// completeEvent is the only variable given a setter. The other RegVar calls pass null for
		// the setter, so Lua can read those values but no assignment is bound for them.
		L.RegVar("completeEvent", get_completeEvent, set_completeEvent);
		L.RegVar("url", get_url, null);
		L.RegVar("resType", get_resType, null);
		L.RegVar("storageType", get_storageType, null);
		L.RegVar("loadType", get_loadType, null);
		L.RegVar("isDone", get_isDone, null);
		L.RegVar("error", get_error, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets native Lua code call this static method as a C function, which
	/// ahead-of-time compiled platforms require for reverse P/Invoke.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFramework_YResource(IntPtr L)
	{
		try
		{
			// lua_gettop returns the number of arguments passed. Only exactly three are accepted,
			// so New("x") with one argument falls to the throw branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				string arg0 = ToLua.CheckString(L, 1);
				// Both enum arguments must arrive as ToLua enum values of the named type, or
				// CheckObject raises a Lua error before the constructor runs.
				Framework.ResStorageType arg1 = (Framework.ResStorageType)ToLua.CheckObject(L, 2, typeof(Framework.ResStorageType));
				Framework.ResLoadType arg2 = (Framework.ResLoadType)ToLua.CheckObject(L, 3, typeof(Framework.ResLoadType));
				Framework.YResource obj = new Framework.YResource(arg0, arg1, arg2);
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Framework.YResource.New");
			}
		}
		catch(Exception e)
		{
			// toluaL_exception turns the C# exception into a Lua error in the calling script, so
			// no managed exception unwinds through native frames.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get(IntPtr L)
	{
		try
		{
			// CheckArgsCount rejects any call that does not pass exactly three values, before any
			// argument is read.
			ToLua.CheckArgsCount(L, 3);
			string arg0 = ToLua.CheckString(L, 1);
			Framework.ResStorageType arg1 = (Framework.ResStorageType)ToLua.CheckObject(L, 2, typeof(Framework.ResStorageType));
			Framework.ResLoadType arg2 = (Framework.ResLoadType)ToLua.CheckObject(L, 3, typeof(Framework.ResLoadType));
			Framework.YResource o = Framework.YResource.Get(arg0, arg1, arg2);
			// Returns 1 because exactly one value, the resource, was pushed.
			ToLua.PushObject(L, o);
			return 1;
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
			// Whatever Find returns is pushed as the single Lua result.
			Framework.YResource o = Framework.YResource.Find(arg0);
			ToLua.PushObject(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearAll(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 0);
			// ClearAll reads no arguments, so calling it with colon syntax on the class table
			// passes one value and fails the zero-count check.
			Framework.YResource.ClearAll();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Argument 1 is the receiving resource. A nil or foreign value there raises a Lua type
			// error from CheckObject, not a C# null dereference.
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			obj.Dispose();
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
			ToLua.CheckArgsCount(L, 2);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			// Both slots must hold YResource objects: the receiver first, then the dependency
			// passed to AddDepend.
			Framework.YResource arg0 = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 2);
			obj.AddDepend(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			// Any UnityEngine.Object subtype is accepted as the asset argument.
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.CheckObject<UnityEngine.Object>(L, 2);
			obj.SetAsset(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			// CheckByteBuffer reads the Lua value in slot 2 as a byte array for SetBytes.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetBytes(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetText(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			// Same shape as SetText: the receiver plus one string, forwarded to SetError.
			string arg0 = ToLua.CheckString(L, 2);
			obj.SetError(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetAsset(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			UnityEngine.Object o = obj.GetAsset();
			// The asset is pushed through ToLua.Push, the overload for UnityEngine.Object, rather
			// than the PushObject call used for resources.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetBytes(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			byte[] o = obj.GetBytes();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetText(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			string o = obj.GetText();
			// The text is pushed with lua_pushstring as the single result.
			LuaDLL.lua_pushstring(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetWhenError(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Framework.YResource obj = (Framework.YResource)ToLua.CheckObject<Framework.YResource>(L, 1);
			obj.ResetWhenError();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_completeEvent(IntPtr L)
	{
		// o is declared outside the try, so the catch can pass whatever was read from slot 1 to
		// the error helper.
		object o = null;

		try
		{
			// ToObject does no type check. A wrong or nil value in slot 1 surfaces as an exception
			// from the cast or member access and is handled in the catch.
			o = ToLua.ToObject(L, 1);
			Framework.EventActionT1<Framework.YResource> ret = ((Framework.YResource)o).completeEvent;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Passing o and a field-specific message lets the error read as indexing completeEvent
			// on nil when slot 1 held no object.
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index completeEvent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_url(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Framework.YResource)o).url;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index url on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_resType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResType ret = ((Framework.YResource)o).resType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index resType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_storageType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResStorageType ret = ((Framework.YResource)o).storageType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index storageType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_loadType(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.ResLoadType ret = ((Framework.YResource)o).loadType;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index loadType on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isDone(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			bool ret = ((Framework.YResource)o).isDone;
			// isDone is pushed as a Lua boolean.
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index isDone on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_error(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			string ret = ((Framework.YResource)o).error;
			LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index error on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_completeEvent(IntPtr L)
	{
		object o = null;

		try
		{
			// A Lua assignment obj.completeEvent = v arrives with obj in slot 1 and v in slot 2.
			o = ToLua.ToObject(L, 1);
			Framework.YResource obj = (Framework.YResource)o;
			// Slot 2 must hold an EventActionT1<YResource> object, or CheckObject raises a Lua
			// error and the field keeps its old value.
			Framework.EventActionT1<Framework.YResource> arg0 = (Framework.EventActionT1<Framework.YResource>)ToLua.CheckObject<Framework.EventActionT1<Framework.YResource>>(L, 2);
			obj.completeEvent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index completeEvent on a nil value");
		}
	}
}
