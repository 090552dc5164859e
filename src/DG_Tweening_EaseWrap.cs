/*
 * Registers the Ease enum with Lua, with no values added between the two calls.
 */
using LuaInterface;

public class DG_Tweening_EaseWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(DG.Tweening.Ease));
		L.EndEnum();
	}
}
