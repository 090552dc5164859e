/*
 * Registers InputField.SubmitEvent with Lua under UnityEvent<string>, adding no members of its
 * own.
 */
using LuaInterface;

public class UnityEngine_UI_InputField_SubmitEventWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.InputField.SubmitEvent), typeof(UnityEngine.Events.UnityEvent<string>), null);
		L.EndClass();
	}
}
