/*
 * Opens and closes an empty Lua static library named TweenSettingsExtensions.
 */
using LuaInterface;

public class DG_Tweening_TweenSettingsExtensionsWrap
{
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("TweenSettingsExtensions");
		L.EndStaticLibs();
	}
}
