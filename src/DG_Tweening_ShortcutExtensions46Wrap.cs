/*
 * Opens and closes an empty Lua static library named ShortcutExtensions46.
 */
using LuaInterface;

public class DG_Tweening_ShortcutExtensions46Wrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("ShortcutExtensions46");
		L.EndStaticLibs();
	}
}
