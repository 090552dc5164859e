/*
 * Registers the PathMode enum with Lua, with no values added between the two calls.
 */
using LuaInterface;

public class DG_Tweening_PathModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.PathMode));
		L.EndEnum();
	}
}
