// Stand-in for the engine's UnityEngine.Debug: a log line goes to standard output.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }
}
