/*
 * Registers UI Toggle with Lua under Selectable, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_ToggleWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Toggle), typeof(UnityEngine.UI.Selectable), null);
		L.EndClass();
	}
}
