/*
 * Registers AnimationState with Lua under BaseObject, with no members.
 */
using LuaInterface;

public class DragonBones_AnimationStateWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DragonBones.AnimationState), typeof(DragonBones.BaseObject), null);
		L.EndClass();
	}
}
