using LuaInterface;

public class DragonBones_UnityEventDispatcher_DragonBones_EventObjectWrap
{
	public static void Register(LuaState L)
	{
		// Registers the closed generic dispatcher with Lua under the explicit name passed here,
		// with MonoBehaviour as its base.
		L.BeginClass(typeof(DragonBones.UnityEventDispatcher<DragonBones.EventObject>), typeof(UnityEngine.MonoBehaviour), "UnityEventDispatcher_DragonBones_EventObject");
		L.EndClass();
	}
}
