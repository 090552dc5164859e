// Stand-in for the engine's devices: UnityEngine.AndroidJavaClass (logs each call), TouchScreenKeyboard, Collider2D and Collision2D.
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// There is no Java side: each call is logged and answers the default value (a purchase is
    /// never paid).
    /// </summary>
    public class AndroidJavaClass
    {
        private readonly string _className;

        public AndroidJavaClass(string className)
        {
            _className = className;
        }

        public void CallStatic(string methodName, params object[] args)
        {
            CallStatic<object>(methodName, args);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Debug.Log("AndroidJavaClass " + _className + "." + methodName + "(" + string.Join(", ", args.Select(a => a ?? "null")) + ")");
            return default(T);
        }
    }

    /// <summary>
    /// The on-screen keyboard: hidden unless a test shows one.
    /// </summary>
    public static class TouchScreenKeyboard
    {
        public static bool visible { get; set; }
        public static Rect area { get; set; }
    }

    public class Collider2D : Behaviour
    {
    }

    public class Collision2D
    {
    }
}
