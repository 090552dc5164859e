// Stand-in for ToLua's LuaInterface.LuaState, on KeraLua (Lua 5.4).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// One Lua state with the class tables of the registered C# types and the table of C# objects
    /// that Lua holds as userdata.
    /// </summary>
    public class LuaState : IDisposable
    {
        // Each C# function is called through wrap(f), which raises in Lua the error that the C#
        // side left as (Mark, message), since lua_error must not unwind through .NET frames.
        // A class table is the metatable of its instances and of itself: __index looks in the
        // table, its getters, then the base tables; __newindex calls the setters. The weak ubox
        // table keeps the userdata of each object index, so one object is one userdata.
        const string Boot = @"
local E, gc = ...
local function chk(...)
    if ... == E then error(select(2, ...), 2) end
    return ...
end
local function index(o, k)
    local T = getmetatable(o)
    repeat
        local v = rawget(T, k)
        if v ~= nil then return v end
        v = rawget(T, '.get')[k]
        if v then return v(o) end
        T = rawget(T, '.base')
    until not T
end
local function newindex(o, k, v)
    local T = getmetatable(o)
    repeat
        local f = rawget(T, '.set')[k]
        if f then return f(o, v) end
        T = rawget(T, '.base')
    until not T
    if type(o) ~= 'table' then error('field or property ' .. tostring(k) .. ' does not exist', 2) end
    rawset(o, k, v)
end
local function newclass()
    local T = {['.get'] = {}, ['.set'] = {}, __index = index, __newindex = newindex}
    setmetatable(T, T)
    rawset(T, '__gc', gc)
    return T
end
return function(f) return function(...) return chk(f(...)) end end, newclass,
    function(e) return debug.traceback(tostring(e), 2) end, setmetatable({}, {__mode = 'v'})";

        internal static readonly IntPtr Mark = new IntPtr(1);
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        internal readonly Lua lua = new Lua();
        readonly int wrapRef, classRef, tbRef, uboxRef;
        readonly List<KeraLua.LuaFunction> keep = new List<KeraLua.LuaFunction>();
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly Dictionary<Type, string> preloads = new Dictionary<Type, string>();
        readonly List<object> objs = new List<object>();
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<object, int> map = new Dictionary<object, int>(new Same());
        internal readonly List<int> dead = new List<int>();

        public LuaState()
        {
            lua.Encoding = System.Text.Encoding.UTF8;
            states[lua.Handle] = this;
            lua.LoadString(Boot, "tolua");
            lua.PushLightUserData(Mark);
            lua.PushCFunction(Keep(Gc));
            lua.PCall(2, 4, 0);
            uboxRef = lua.Ref(LuaRegistry.Index);
            tbRef = lua.Ref(LuaRegistry.Index);
            classRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);
            OpenBaseLibs();
        }

        /// <summary>
        /// What ToLua's runtime registers itself: UnityEngine.Object, the global typeof(class
        /// table) and arrays, read as a[i] from 0 and a.Length.
        /// </summary>
        void OpenBaseLibs()
        {
            BeginModule(null);
            BeginModule("UnityEngine");
            UnityEngine_ObjectWrap.Register(this);
            EndModule();
            RegFunction("typeof", TypeOf);
            EndModule();
            lua.RawGetInteger(LuaRegistry.Index, GetMetaReference(typeof(Array)));
            RegFunction("__index", ArrayIndex);
            lua.Pop(1);
        }

        int TypeOf(IntPtr L)
        {
            Lua l = LuaDLL.Of(L);
            foreach (KeyValuePair<Type, int> c in classes)
            {
                l.RawGetInteger(LuaRegistry.Index, c.Value);
                bool same = l.RawEqual(1, -1);
                l.Pop(1);
                if (same)
                {
                    ToLua.Push(L, c.Key);
                    return 1;
                }
            }
            l.PushNil();
            return 1;
        }

        static int ArrayIndex(IntPtr L)
        {
            try
            {
                Array a = (Array)ToLua.ToObject(L, 1);
                Lua l = LuaDLL.Of(L);
                ToLua.Push(L, l.Type(2) == LuaType.Number ? a.GetValue((int)l.ToNumber(2)) : l.ToString(2, false) == "Length" ? a.Length : null);
                return 1;
            }
            catch (Exception e)
            {
                return LuaDLL.toluaL_exception(L, e);
            }
        }

        /// <summary>
        /// Finds the LuaState of a raw state pointer, of the main thread or of a coroutine.
        /// </summary>
        public static LuaState Get(IntPtr L)
        {
            return states[LuaDLL.Of(L).MainThread.Handle];
        }

        public object[] DoString(string chunk, string chunkName = "LuaState.DoString")
        {
            int top = lua.GetTop();
            return Run(top, lua.LoadString(chunk, chunkName), 0);
        }

        /// <summary>
        /// Runs the Lua file at a path (relative to the working folder or absolute).
        /// </summary>
        public object[] DoFile(string fileName)
        {
            int top = lua.GetTop();
            return Run(top, lua.LoadFile(fileName), 0);
        }

        /// <summary>
        /// Puts a folder first on the search path of require.
        /// </summary>
        public void AddSearchPath(string fullPath)
        {
            lua.GetGlobal("package");
            lua.GetField(-1, "path");
            lua.PushString(fullPath + "/?.lua;" + lua.ToString(-1, false));
            lua.SetField(-3, "path");
            lua.Pop(2);
        }

        /// <summary>
        /// The function at a global name, dotted names included ("a.b.f"); null if there is none.
        /// </summary>
        public LuaFunction GetFunction(string name)
        {
            int top = lua.GetTop();
            lua.PushGlobalTable();
            foreach (string key in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table)
                {
                    break;
                }
                lua.PushString(key);
                lua.RawGet(-2);
            }
            LuaFunction f = lua.Type(-1) == LuaType.Function ? new LuaFunction(lua, -1) : null;
            lua.SetTop(top);
            return f;
        }

        public void Dispose()
        {
            states.Remove(lua.Handle);
            lua.Close();
        }

        /// <summary>
        /// Calls the chunk or function above top with its nargs arguments, protected, and returns
        /// its results; a Lua error becomes a LuaException.
        /// </summary>
        internal object[] Run(int top, LuaStatus status, int nargs)
        {
            if (status == LuaStatus.OK)
            {
                lua.RawGetInteger(LuaRegistry.Index, tbRef);
                lua.Insert(top + 1);
                status = lua.PCall(nargs, -1, top + 1);
            }
            if (status != LuaStatus.OK)
            {
                string message = lua.ToString(-1, false);
                lua.SetTop(top);
                throw new LuaException(message);
            }
            object[] results = new object[lua.GetTop() - top - 1];
            for (int i = 0; i < results.Length; i++)
            {
                results[i] = ToLua.ToObject(lua.Handle, top + 2 + i);
            }
            lua.SetTop(top);
            return results;
        }

        internal int Ref(Lua l, int pos)
        {
            lock (dead)
            {
                dead.ForEach(r => lua.Unref(LuaRegistry.Index, r));
                dead.Clear();
            }
            l.PushCopy(pos);
            return l.Ref(LuaRegistry.Index);
        }

        public void BeginModule(string name)
        {
            if (name == null)
            {
                lua.PushGlobalTable();
                return;
            }
            lua.PushString(name);
            if (lua.RawGet(-2) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushString(name);
                lua.PushCopy(-2);
                lua.RawSet(-4);
            }
        }

        public void EndModule()
        {
            lua.Pop(1);
        }

        /// <summary>
        /// Opens the class table of a type in the current module; a base not registered yet gets
        /// its table now and fills it when its own wrap registers.
        /// </summary>
        public void BeginClass(Type t, Type baseType, string name = null)
        {
            lua.RawGetInteger(LuaRegistry.Index, GetMetaReference(t));
            if (baseType != null)
            {
                lua.PushString(".base");
                lua.RawGetInteger(LuaRegistry.Index, GetMetaReference(baseType));
                lua.RawSet(-3);
            }
            lua.PushString(name ?? t.Name);
            lua.PushCopy(-2);
            lua.RawSet(-4);
        }

        public void EndClass()
        {
            lua.Pop(1);
        }

        public void BeginEnum(Type t)
        {
            BeginClass(t, null);
        }

        public void EndEnum()
        {
            lua.Pop(1);
        }

        public void BeginStaticLibs(string name)
        {
            NewClass();
            lua.PushString(name);
            lua.PushCopy(-2);
            lua.RawSet(-4);
        }

        public void EndStaticLibs()
        {
            lua.Pop(1);
        }

        public void RegFunction(string name, LuaCSFunction func)
        {
            lua.PushString(name);
            PushWrapped(func);
            lua.RawSet(-3);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            foreach ((string key, LuaCSFunction func) in new[] { (".get", get), (".set", set) })
            {
                if (func != null)
                {
                    lua.PushString(key);
                    lua.RawGet(-2);
                    lua.PushString(name);
                    PushWrapped(func);
                    lua.RawSet(-3);
                    lua.Pop(1);
                }
            }
        }

        public void BeginPreLoad()
        {
            lua.GetField(LuaRegistry.Index, "_PRELOAD");
        }

        /// <summary>
        /// The loader runs on the first require of name, or when an object of type t is pushed.
        /// </summary>
        public void AddPreLoad(string name, LuaCSFunction func, Type t)
        {
            RegFunction(name, func);
            preloads[t] = name;
        }

        public void EndPreLoad()
        {
            lua.Pop(1);
        }

        public void BeginPreModule(string name)
        {
            lua.PushGlobalTable();
            foreach (string key in name.Split('.'))
            {
                BeginModule(key);
                lua.Remove(-2);
            }
        }

        public void EndPreModule(IntPtr L, int reference)
        {
            lua.Pop(1);
            LuaDLL.Of(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        public int GetMetaReference(Type t)
        {
            if (!classes.TryGetValue(t, out int reference))
            {
                NewClass();
                classes[t] = reference = lua.Ref(LuaRegistry.Index);
            }
            return reference;
        }

        void NewClass()
        {
            lua.RawGetInteger(LuaRegistry.Index, classRef);
            lua.PCall(0, 1, 0);
        }

        KeraLua.LuaFunction Keep(LuaCSFunction func)
        {
            KeraLua.LuaFunction f = new KeraLua.LuaFunction(func);
            keep.Add(f);
            return f;
        }

        void PushWrapped(LuaCSFunction func)
        {
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            lua.PushCFunction(Keep(func));
            lua.PCall(1, 1, 0);
        }

        /// <summary>
        /// Pushes a C# object as its userdata; the same object gives the same userdata while Lua
        /// holds it. The metatable is the class table of the nearest registered type.
        /// </summary>
        internal void PushObject(Lua l, object o)
        {
            int meta = Meta(o.GetType());
            l.RawGetInteger(LuaRegistry.Index, uboxRef);
            if (map.TryGetValue(o, out int i))
            {
                if (l.RawGetInteger(-1, i) != LuaType.Nil)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            i = free.Count > 0 ? free.Pop() : objs.Count;
            if (i == objs.Count)
            {
                objs.Add(o);
            }
            objs[i] = o;
            map[o] = i;
            Marshal.WriteInt32(l.NewUserData(4), i);
            l.RawGetInteger(LuaRegistry.Index, meta);
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, i);
            l.Remove(-2);
        }

        internal object ToObject(Lua l, int pos)
        {
            return objs[Marshal.ReadInt32(l.ToUserData(pos))];
        }

        int Meta(Type t)
        {
            for (Type b = t; b != null; b = b.BaseType)
            {
                if (!classes.ContainsKey(b) && preloads.TryGetValue(b, out string name))
                {
                    DoString("require '" + name + "'");
                }
                if (classes.TryGetValue(b, out int reference))
                {
                    return reference;
                }
            }
            foreach (Type i in t.GetInterfaces())
            {
                if (classes.TryGetValue(i, out int reference))
                {
                    return reference;
                }
            }
            return GetMetaReference(typeof(object));
        }

        int Gc(IntPtr L)
        {
            int i = Marshal.ReadInt32(LuaDLL.Of(L).ToUserData(1));
            if (map.TryGetValue(objs[i], out int j) && i == j)
            {
                map.Remove(objs[i]);
            }
            objs[i] = null;
            free.Push(i);
            return 0;
        }

        /// <summary>
        /// Objects are the same by reference; enum values by value.
        /// </summary>
        class Same : IEqualityComparer<object>
        {
            public new bool Equals(object a, object b)
            {
                return a is Enum ? a.Equals(b) : ReferenceEquals(a, b);
            }

            public int GetHashCode(object o)
            {
                return o is Enum ? o.GetHashCode() : RuntimeHelpers.GetHashCode(o);
            }
        }
    }
}
