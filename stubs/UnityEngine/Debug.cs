// Stand-in for the engine's UnityEngine.Debug and LogType: a log line goes to standard output.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Prints each message or exception to standard output, then hands it to Application.Raise.
    /// </summary>
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Write(message, LogType.Log);
        }

        public static void LogError(object message)
        {
            Write(message, LogType.Error);
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine(exception);
            Application.Raise(exception.GetType().Name + ": " + exception.Message, exception.StackTrace, LogType.Exception);
        }

        private static void Write(object message, LogType type)
        {
            Console.WriteLine(message);
            Application.Raise(message == null ? "Null" : message.ToString(), null, type);
        }
    }
}
