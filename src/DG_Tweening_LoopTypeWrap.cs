/*
 * Registers the LoopType enum with Lua, with no values added between the two calls.
 */
using LuaInterface;

public class DG_Tweening_LoopTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.LoopType));
		L.EndEnum();
	}
}
