/*
 * Registers UnityEvent<bool> for Lua as UnityEvent_bool, derived from UnityEventBase, with no
 * members.
 */
using LuaInterface;

public class UnityEngine_Events_UnityEvent_boolWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.Events.UnityEvent<bool>), typeof(UnityEngine.Events.UnityEventBase), "UnityEvent_bool");
		L.EndClass();
	}
}
