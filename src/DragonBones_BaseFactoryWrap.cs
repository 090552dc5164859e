/*
 * Registers BaseFactory with Lua as a class based on Object, with no members.
 */
using LuaInterface;

public class DragonBones_BaseFactoryWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(DragonBones.BaseFactory), typeof(System.Object), null);
		L.EndClass();
	}
}
