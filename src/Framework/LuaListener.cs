using System.Collections.Generic;
using LuaInterface;

namespace Framework
{
    /// <summary>
    /// A Lua callback with its self table and fixed arguments; it is called with the table first
    /// when there is one, then the fixed arguments, then the event's argument.
    /// </summary>
    public class LuaListener
    {
        private LuaFunction _callback;
        private LuaTable _callObject;
        private object[] _args;

        public LuaListener(LuaFunction callback, LuaTable callObject, params object[] args)
        {
            _callback = callback;
            _callObject = callObject;
            _args = args;
        }

        public void Invoke()
        {
            _callback.Call(Arguments().ToArray());
        }

        public void Invoke<T>(T arg)
        {
            List<object> args = Arguments();
            args.Add(arg);
            _callback.Call(args.ToArray());
        }

        public bool Equals(LuaFunction callback, LuaTable callObject)
        {
            return _callback == callback && _callObject == callObject;
        }

        private List<object> Arguments()
        {
            List<object> args = new List<object>();
            if (_callObject != null)
            {
                args.Add(_callObject);
            }
            args.AddRange(_args);
            return args;
        }
    }
}
