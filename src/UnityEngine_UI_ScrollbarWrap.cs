/*
 * Registers UI Scrollbar with Lua under Selectable, adding no members.
 */
using LuaInterface;

public class UnityEngine_UI_ScrollbarWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.Scrollbar), typeof(UnityEngine.UI.Selectable), null);
		L.EndClass();
	}
}
