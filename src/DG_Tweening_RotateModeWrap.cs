/*
 * Registers the RotateMode enum with Lua, with no values added between the two calls.
 */
using LuaInterface;

public class DG_Tweening_RotateModeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.RotateMode));
		L.EndEnum();
	}
}
