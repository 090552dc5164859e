/*
 * Registers Animation with Lua under BaseObject, with no members.
 */
using LuaInterface;

public class DragonBones_AnimationWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DragonBones.Animation), typeof(DragonBones.BaseObject), null);
		L.EndClass();
	}
}
