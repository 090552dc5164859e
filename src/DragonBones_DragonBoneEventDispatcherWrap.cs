/*
 * Registers DragonBoneEventDispatcher with Lua, with a New constructor and string conversion. New
 * builds an instance only when it gets no arguments and pushes that instance back to Lua.
 */
using System;
using LuaInterface;

public class DragonBones_DragonBoneEventDispatcherWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DragonBones.DragonBoneEventDispatcher), typeof(System.Object), null);
		L.RegFunction("New", _CreateDragonBones_DragonBoneEventDispatcher);
		// Lets Lua's tostring on an instance use ToLua's shared string conversion.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateDragonBones_DragonBoneEventDispatcher(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only an empty call builds an object: New() gives count 0 and pushes one instance,
			// while New(1) gives count 1 and raises the "invalid arguments" Lua error.
			if (count == 0)
			{
				DragonBones.DragonBoneEventDispatcher obj = new DragonBones.DragonBoneEventDispatcher();
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DragonBones.DragonBoneEventDispatcher.New");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
