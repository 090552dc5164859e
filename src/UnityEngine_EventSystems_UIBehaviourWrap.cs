/*
 * Registers UIBehaviour as a Lua class derived from MonoBehaviour, with no members.
 */
using LuaInterface;

public class UnityEngine_EventSystems_UIBehaviourWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.EventSystems.UIBehaviour), typeof(UnityEngine.MonoBehaviour), null);
		L.EndClass();
	}
}
