/*
 * Opens and closes an empty Lua static library named ShortcutExtensions43.
 */
using LuaInterface;

public class DG_Tweening_ShortcutExtensions43Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ShortcutExtensions43");
		L.EndStaticLibs();
	}
}
