// Stand-in for ToLua's LuaInterface.LuaBaseRef, LuaFunction, LuaTable and LuaException.
using System;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// A registry reference to a Lua function or table. References to the same Lua value are
    /// equal, whichever call made them.
    /// </summary>
    public abstract class LuaBaseRef : IDisposable
    {
        internal readonly LuaState state;
        internal int reference;
        readonly IntPtr pointer;

        internal LuaBaseRef(Lua l, int pos)
        {
            state = LuaState.Get(l.Handle);
            pointer = l.ToPointer(pos);
            reference = state.Ref(l, pos);
        }

        ~LuaBaseRef()
        {
            lock (state.dead)
            {
                state.dead.Add(reference);
            }
        }

        public void Dispose()
        {
            state.lua.Unref(LuaRegistry.Index, reference);
            GC.SuppressFinalize(this);
        }

        public override bool Equals(object o)
        {
            return o is LuaBaseRef r && r.pointer == pointer;
        }

        public override int GetHashCode()
        {
            return pointer.GetHashCode();
        }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            return Equals(a, b);
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b)
        {
            return !Equals(a, b);
        }
    }

    public class LuaTable : LuaBaseRef
    {
        internal LuaTable(Lua l, int pos) : base(l, pos)
        {
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        internal LuaFunction(Lua l, int pos) : base(l, pos)
        {
        }

        /// <summary>
        /// Calls the function protected and returns its results; a Lua error is a LuaException.
        /// </summary>
        public object[] Call(params object[] args)
        {
            Lua l = state.lua;
            int top = l.GetTop();
            l.RawGetInteger(LuaRegistry.Index, reference);
            foreach (object arg in args)
            {
                ToLua.Push(l.Handle, arg);
            }
            return state.Run(top, LuaStatus.OK, args.Length);
        }
    }

    public class LuaException : Exception
    {
        public LuaException(string message) : base(message)
        {
        }
    }
}
