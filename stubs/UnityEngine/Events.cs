// Stand-in for the engine's UnityEngine.Events: UnityAction delegates and UnityEvent types (no members).
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public abstract class UnityEventBase
    {
    }

    public class UnityEvent : UnityEventBase
    {
    }

    public class UnityEvent<T0> : UnityEventBase
    {
    }
}
