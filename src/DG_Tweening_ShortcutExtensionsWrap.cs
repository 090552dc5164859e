/*
 * Opens and closes an empty Lua static library named ShortcutExtensions.
 */
using LuaInterface;

public class DG_Tweening_ShortcutExtensionsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ShortcutExtensions");
		L.EndStaticLibs();
	}
}
