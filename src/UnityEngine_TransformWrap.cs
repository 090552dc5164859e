/*
 * Exposes UnityEngine.Transform to Lua: Register opens its class table under Component and binds
 * three methods, __tostring and five properties, all between BeginClass and EndClass. Each
 * callback reads its arguments from the Lua stack by position, with the Transform at index 1,
 * calls the Unity member and returns how many values it pushed. Every exception is caught and
 * passed to LuaDLL.toluaL_exception, whose return value becomes the callback's result, so no
 * exception leaves a callback into Lua.
 */
using System;
using LuaInterface;

public class UnityEngine_TransformWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Transform), typeof(UnityEngine.Component), null);
		L.RegFunction("GetChild", GetChild);
		L.RegFunction("SetParent", SetParent);
		L.RegFunction("Find", Find);
		// Lua's tostring on a Transform goes through the shared ToLua.op_ToString, not a callback
		// in this class.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("localPosition", get_localPosition, set_localPosition);
		L.RegVar("localScale", get_localScale, set_localScale);
		L.RegVar("parent", get_parent, set_parent);
		// With no setter, childCount is read-only from Lua.
		L.RegVar("childCount", get_childCount, null);
		L.RegVar("position", get_position, set_position);
		L.EndClass();
	}

	/// <summary>
	/// Needs exactly (transform, index). The cast truncates the Lua number, so 1.9 selects child 1.
	/// Indexes start at 0 as in Unity, and an index Unity rejects ends in the catch.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChild(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform obj = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Transform o = obj.GetChild(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Chooses the overload by stack size. Two values call SetParent(parent). Three call
	/// SetParent(parent, worldPositionStays), with the third checked as a strict boolean, so nil or
	/// a number there fails. Any other count returns the invalid-arguments error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			if (count == 2)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				obj.SetParent(arg0);
				return 0;
			}
			else if (count == 3)
			{
				UnityEngine.Transform obj = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
				bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
				obj.SetParent(arg0, arg1);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.Transform.SetParent");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Pushes whatever Transform.Find returns, including Unity's null when no child matches the
	/// name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Find(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Transform obj = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 1);
			string arg0 = ToLua.CheckString(L, 2);
			UnityEngine.Transform o = obj.Find(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	/// <summary>
	/// Getters read the receiver with ToObject, not CheckObject. A nil or wrong receiver therefore
	/// fails in the cast or member access, and the catch passes o along with the nil-receiver
	/// message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localPosition(IntPtr L)
	{
		// Declared outside the try so the catch can still see the receiver that was read, if any.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((UnityEngine.Transform)o).localPosition;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_localScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((UnityEngine.Transform)o).localScale;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localScale on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_parent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform ret = ((UnityEngine.Transform)o).parent;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	/// <summary>
	/// The int count is pushed as a plain Lua number, not through ToLua.Push.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_childCount(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			int ret = ((UnityEngine.Transform)o).childCount;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index childCount on a nil value");
		}
	}

	/// <summary>
	/// World-space position, unlike localPosition, which is relative to the parent.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_position(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Vector3 ret = ((UnityEngine.Transform)o).position;
			ToLua.Push(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}

	/// <summary>
	/// Setters take the new value from stack index 2 and return 0, since they push nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localPosition(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.localPosition = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localPosition on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_localScale(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.localScale = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index localScale on a nil value");
		}
	}

	/// <summary>
	/// The new parent is checked as a Transform, unlike the receiver. Assigning parent keeps the
	/// world position, as SetParent(parent) does.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_parent(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckObject<UnityEngine.Transform>(L, 2);
			obj.parent = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index parent on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_position(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			UnityEngine.Transform obj = (UnityEngine.Transform)o;
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.position = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index position on a nil value");
		}
	}
}
