/*
 * Lets Lua read and replace the six 2D physics callback fields of a Framework.Physic2DToLua
 * component. Register binds equality, tostring and one read/write variable per hook. Each variable
 * pairs a get_ function with a set_ function. Getters push the stored delegate, and setters
 * convert a Lua value in slot 2 into the matching delegate type before storing it. Every accessor
 * takes the component from slot 1 without a type check. Any failure goes to toluaL_exception
 * together with that object and a message naming the field.
 */
using System;
using Framework;
using LuaInterface;
using UnityEngine;

public class Framework_Physic2DToLuaWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Framework.Physic2DToLua), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// The three trigger hooks hold DelegateCollider2D values, and the three collision hooks
		// below hold DelegateCollision2D values.
		L.RegVar("onTriggerEnter2D", get_onTriggerEnter2D, set_onTriggerEnter2D);
		L.RegVar("onTriggerStay2D", get_onTriggerStay2D, set_onTriggerStay2D);
		L.RegVar("onTriggerExit2D", get_onTriggerExit2D, set_onTriggerExit2D);
		L.RegVar("onCollisionEnter2D", get_onCollisionEnter2D, set_onCollisionEnter2D);
		L.RegVar("onCollisionStay2D", get_onCollisionStay2D, set_onCollisionStay2D);
		L.RegVar("onCollisionExit2D", get_onCollisionExit2D, set_onCollisionExit2D);
		L.EndClass();
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// Unity's overloaded comparison is used, so a destroyed component equals nil here.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onTriggerEnter2D(IntPtr L)
	{
		// The object is declared outside the try so the catch can pass it, even when it is still
		// null, to toluaL_exception with the nil-index message.
		object o = null;
		try
		{
			// ToObject does no type checking. If slot 1 holds the wrong type the cast throws, and
			// if it holds no object the field read throws. Both cases end in the catch below.
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua arg0 = (Framework.Physic2DToLua)o;
			Framework.DelegateCollider2D ret = arg0.onTriggerEnter2D;
			// Push hands the delegate to Lua, and 1 is returned for that one value.
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTriggerEnter2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onTriggerStay2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua arg0 = (Framework.Physic2DToLua)o;
			// Same pattern as the enter getter, for the stay trigger field.
			Framework.DelegateCollider2D ret = arg0.onTriggerStay2D;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTriggerStay2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onTriggerExit2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua arg0 = (Framework.Physic2DToLua)o;
			// Same pattern again, for the exit trigger field.
			Framework.DelegateCollider2D ret = arg0.onTriggerExit2D;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTriggerExit2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onCollisionEnter2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua arg0 = (Framework.Physic2DToLua)o;
			// Collision getters differ only in the delegate type they read, DelegateCollision2D.
			Framework.DelegateCollision2D ret = arg0.onCollisionEnter2D;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onCollisionEnter2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onCollisionStay2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua arg0 = (Framework.Physic2DToLua)o;
			// Reads the stay collision field the same way.
			Framework.DelegateCollision2D ret = arg0.onCollisionStay2D;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onCollisionStay2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_onCollisionExit2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua arg0 = (Framework.Physic2DToLua)o;
			// Reads the exit collision field the same way.
			Framework.DelegateCollision2D ret = arg0.onCollisionExit2D;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onCollisionExit2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onTriggerEnter2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua obj = (Framework.Physic2DToLua)o;
			// CheckDelegate converts the Lua value in slot 2 into a DelegateCollider2D and raises
			// an error if it cannot. The assignment then replaces any delegate already stored
			// instead of adding to it.
			Framework.DelegateCollider2D arg0 = (Framework.DelegateCollider2D)ToLua.CheckDelegate<Framework.DelegateCollider2D>(L, 2);
			obj.onTriggerEnter2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTriggerEnter2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onTriggerStay2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua obj = (Framework.Physic2DToLua)o;
			// Same conversion and replacement as the enter setter, for the stay trigger field.
			Framework.DelegateCollider2D arg0 = (Framework.DelegateCollider2D)ToLua.CheckDelegate<Framework.DelegateCollider2D>(L, 2);
			obj.onTriggerStay2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTriggerStay2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onTriggerExit2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua obj = (Framework.Physic2DToLua)o;
			// Same conversion and replacement, for the exit trigger field.
			Framework.DelegateCollider2D arg0 = (Framework.DelegateCollider2D)ToLua.CheckDelegate<Framework.DelegateCollider2D>(L, 2);
			obj.onTriggerExit2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onTriggerExit2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onCollisionEnter2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua obj = (Framework.Physic2DToLua)o;
			// Collision setters check for DelegateCollision2D instead. A value that converts only
			// to the collider delegate type is rejected.
			Framework.DelegateCollision2D arg0 = (Framework.DelegateCollision2D)ToLua.CheckDelegate<Framework.DelegateCollision2D>(L, 2);
			obj.onCollisionEnter2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onCollisionEnter2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onCollisionStay2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua obj = (Framework.Physic2DToLua)o;
			// Same conversion as the collision enter setter, stored in the stay field.
			Framework.DelegateCollision2D arg0 = (Framework.DelegateCollision2D)ToLua.CheckDelegate<Framework.DelegateCollision2D>(L, 2);
			obj.onCollisionStay2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onCollisionStay2D on a nil value");
		}
	}
	[MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_onCollisionExit2D(IntPtr L)
	{
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			Framework.Physic2DToLua obj = (Framework.Physic2DToLua)o;
			// Same conversion, stored in the exit field. Nothing is pushed, so 0 is returned.
			Framework.DelegateCollision2D arg0 = (Framework.DelegateCollision2D)ToLua.CheckDelegate<Framework.DelegateCollision2D>(L, 2);
			obj.onCollisionExit2D = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index onCollisionExit2D on a nil value");
		}
	}
}
