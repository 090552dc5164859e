/*
 * Registers Toggle.ToggleEvent with Lua under UnityEvent<bool>, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_Toggle_ToggleEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Toggle.ToggleEvent), typeof(UnityEngine.Events.UnityEvent<bool>), null);
		L.EndClass();
	}
}
