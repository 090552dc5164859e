using LuaInterface;

public class DragonBones_UnityArmatureComponentWrap
{
	public static void Register(LuaState L)
	{
		// Registers UnityArmatureComponent with Lua under the generic event dispatcher base, with
		// no members.
		L.BeginClass(typeof(DragonBones.UnityArmatureComponent), typeof(DragonBones.UnityEventDispatcher<DragonBones.EventObject>), null);
		L.EndClass();
	}
}
