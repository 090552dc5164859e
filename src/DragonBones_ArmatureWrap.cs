/*
 * Registers Armature with Lua under BaseObject, with no members.
 */
using LuaInterface;

public class DragonBones_ArmatureWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DragonBones.Armature), typeof(DragonBones.BaseObject), null);
		L.EndClass();
	}
}
