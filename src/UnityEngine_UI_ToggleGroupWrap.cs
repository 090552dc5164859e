/*
 * Registers ToggleGroup with Lua under UIBehaviour, adding no members of its own.
 */
using LuaInterface;

public class UnityEngine_UI_ToggleGroupWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.UI.ToggleGroup), typeof(UnityEngine.EventSystems.UIBehaviour), null);
		L.EndClass();
	}
}
