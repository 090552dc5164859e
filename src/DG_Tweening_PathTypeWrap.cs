/*
 * Registers the PathType enum with Lua, with no values added between the two calls.
 */
using LuaInterface;

public class DG_Tweening_PathTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.PathType));
		L.EndEnum();
	}
}
