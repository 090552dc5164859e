/*
 * Registers ScrollRect.ScrollRectEvent with Lua under UnityEvent<Vector2>, adding no members of
 * its own.
 */
using LuaInterface;

public class UnityEngine_UI_ScrollRect_ScrollRectEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.ScrollRect.ScrollRectEvent), typeof(UnityEngine.Events.UnityEvent<UnityEngine.Vector2>), null);
		L.EndClass();
	}
}
