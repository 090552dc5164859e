/*
 * Registers BaseObject with Lua as a class based on Object, with no members.
 */
using LuaInterface;

public class DragonBones_BaseObjectWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DragonBones.BaseObject), typeof(System.Object), null);
		L.EndClass();
	}
}
