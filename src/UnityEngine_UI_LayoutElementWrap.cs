/*
 * Registers LayoutElement with Lua under UIBehaviour, adding no members of its own.
 */
using LuaInterface;

public class UnityEngine_UI_LayoutElementWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.LayoutElement), typeof(UnityEngine.EventSystems.UIBehaviour), null);
		L.EndClass();
	}
}
