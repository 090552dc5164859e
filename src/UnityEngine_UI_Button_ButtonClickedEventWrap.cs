/*
 * Registers Button.ButtonClickedEvent with Lua under the parameterless UnityEvent, adding no
 * members of its own.
 */
using LuaInterface;

public class UnityEngine_UI_Button_ButtonClickedEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Button.ButtonClickedEvent), typeof(UnityEngine.Events.UnityEvent), null);
		L.EndClass();
	}
}
