/*
 * Registers UnityEvent<Vector2> for Lua under the name UnityEvent_UnityEngine_Vector2, derived
 * from UnityEventBase, with no members.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEvent_UnityEngine_Vector2Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_UnityEngine_Vector2");
		L.EndClass();
	}
}
