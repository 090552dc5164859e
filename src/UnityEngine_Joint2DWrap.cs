using LuaInterface;

public class UnityEngine_Joint2DWrap
{
	public static void Register(LuaState L)
	{
		// Chained to Behaviour's binding; no members of its own here.
		L.BeginClass(typeof(UnityEngine.Joint2D), typeof(UnityEngine.Behaviour), null);
		L.EndClass();
	}
}
