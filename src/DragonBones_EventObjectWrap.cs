using LuaInterface;

public class DragonBones_EventObjectWrap
{
	public static void Register(LuaState L)
	{
		// Registers EventObject with Lua under BaseObject, with no members.
		L.BeginClass(typeof(DragonBones.EventObject), typeof(DragonBones.BaseObject), null);
		L.EndClass();
	}
}
