// Stand-in for ToLua's LuaInterface.ToLua, TypeChecker, TypeTraits, StackTraits and DelegateTraits.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Moves values between C# and the Lua stack. The Check methods throw a LuaException that the
    /// wrap's catch turns into a Lua error.
    /// </summary>
    public static class ToLua
    {
        /// <summary>
        /// nil, booleans, numbers, strings (byte[] too) and Lua references map to Lua values;
        /// Vector3 and Vector2 to tables of x, y(, z); anything else, enums and arrays included,
        /// goes as a userdata of its class table.
        /// </summary>
        public static void Push(IntPtr L, object o)
        {
            Lua l = LuaDLL.Of(L);
            TypeCode code = o == null || o is Enum ? TypeCode.Object : Type.GetTypeCode(o.GetType());
            if (o == null)
            {
                l.PushNil();
            }
            else if (o is LuaBaseRef r)
            {
                l.RawGetInteger(LuaRegistry.Index, r.reference);
            }
            else if (o is byte[] bytes)
            {
                l.PushBuffer(bytes);
            }
            else if (code == TypeCode.Boolean)
            {
                l.PushBoolean((bool)o);
            }
            else if (code == TypeCode.String)
            {
                l.PushString((string)o);
            }
            else if (code >= TypeCode.Char && code <= TypeCode.UInt64)
            {
                l.PushInteger(Convert.ToInt64(o));
            }
            else if (code >= TypeCode.Single && code <= TypeCode.Decimal)
            {
                l.PushNumber(Convert.ToDouble(o));
            }
            else if (o is UnityEngine.Vector3 v3)
            {
                PushXYZ(l, v3.x, v3.y, v3.z);
            }
            else if (o is UnityEngine.Vector2 v2)
            {
                PushXYZ(l, v2.x, v2.y);
            }
            else
            {
                LuaState.Get(L).PushObject(l, o);
            }
        }

        static void PushXYZ(Lua l, params float[] xyz)
        {
            // The table gets no metatable, so Lua code cannot call Vector3 or Vector2 methods on
            // it, unlike ToLua, which sets the Vector3 or Vector2 class table as the metatable.
            l.CreateTable(0, xyz.Length);
            for (int i = 0; i < xyz.Length; i++)
            {
                l.PushNumber(xyz[i]);
                l.SetField(-2, "xyz"[i].ToString());
            }
        }

        /// <summary>
        /// A table of x, y, z as a Vector3.
        /// </summary>
        public static UnityEngine.Vector3 ToVector3(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Of(L);
            float[] xyz = new float[3];
            for (int i = 0; i < 3; i++)
            {
                l.GetField(pos, "xyz"[i].ToString());
                xyz[i] = (float)l.ToNumber(-1);
                l.Pop(1);
            }
            return new UnityEngine.Vector3(xyz[0], xyz[1], xyz[2]);
        }

        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        public static void PushSealed(IntPtr L, object o)
        {
            Push(L, o);
        }

        public static object ToObject(IntPtr L, int pos)
        {
            Lua l = LuaDLL.Of(L);
            switch (l.Type(pos))
            {
                case LuaType.Boolean: return l.ToBoolean(pos);
                case LuaType.Number: return l.ToNumber(pos);
                case LuaType.String: return l.ToString(pos, false);
                case LuaType.Function: return new LuaFunction(l, pos);
                case LuaType.Table: return new LuaTable(l, pos);
                case LuaType.UserData: return LuaState.Get(L).ToObject(l, pos);
                default: return null;
            }
        }

        public static string ToString(IntPtr L, int pos)
        {
            return LuaDLL.Of(L).ToString(pos, false);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int pos)
        {
            return ToObject(L, pos) as LuaFunction;
        }

        public static LuaTable ToLuaTable(IntPtr L, int pos)
        {
            return ToObject(L, pos) as LuaTable;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int top = LuaDLL.lua_gettop(L);
            if (top != count)
            {
                throw new LuaException(string.Format("no overload for method takes '{0}' arguments", top));
            }
        }

        /// <summary>
        /// nil is accepted as null for every type that can be null.
        /// </summary>
        public static object CheckObject(IntPtr L, int pos, Type t)
        {
            object o = ToObject(L, pos);
            if (o == null ? !t.IsValueType : t.IsInstanceOfType(o))
            {
                return o;
            }
            throw Fail(L, pos, t.FullName);
        }

        public static object CheckObject<T>(IntPtr L, int pos)
        {
            return CheckObject(L, pos, typeof(T));
        }

        public static string CheckString(IntPtr L, int pos)
        {
            return (string)Check(L, pos, LuaType.String, "string");
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int pos)
        {
            return (LuaFunction)Check(L, pos, LuaType.Function, "function");
        }

        public static LuaTable CheckLuaTable(IntPtr L, int pos)
        {
            return (LuaTable)Check(L, pos, LuaType.Table, "table");
        }

        public static byte[] CheckByteBuffer(IntPtr L, int pos)
        {
            Check(L, pos, LuaType.String, "string");
            return LuaDLL.Of(L).ToBuffer(pos, false);
        }

        /// <summary>
        /// A Lua function becomes a new delegate; a delegate userdata is handed back as it is.
        /// </summary>
        public static T CheckDelegate<T>(IntPtr L, int pos) where T : Delegate
        {
            if (LuaDLL.Of(L).Type(pos) == LuaType.Function)
            {
                return DelegateTraits<T>.Create(ToLuaFunction(L, pos));
            }
            return (T)CheckObject(L, pos, typeof(T));
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            Push(L, ToObject(L, 1)?.ToString());
            return 1;
        }

        static object Check(IntPtr L, int pos, LuaType type, string name)
        {
            LuaType t = LuaDLL.Of(L).Type(pos);
            if (t <= LuaType.Nil)
            {
                return null;
            }
            if (t == type || type == LuaType.String && t == LuaType.Number)
            {
                return type == LuaType.String ? ToString(L, pos) : ToObject(L, pos);
            }
            throw Fail(L, pos, name);
        }

        internal static LuaException Fail(IntPtr L, int pos, string expected)
        {
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", pos, expected, LuaDLL.Of(L).TypeName(pos)));
        }
    }

    public static class TypeChecker
    {
        public static bool CheckTypes<T1>(IntPtr L, int pos)
        {
            return Is<T1>(L, pos);
        }

        public static bool CheckTypes<T1, T2>(IntPtr L, int pos)
        {
            return Is<T1>(L, pos) && Is<T2>(L, pos + 1);
        }

        public static bool CheckTypes<T1, T2, T3, T4, T5>(IntPtr L, int pos)
        {
            return CheckTypes<T1, T2>(L, pos) && CheckTypes<T3, T4>(L, pos + 2) && Is<T5>(L, pos + 4);
        }

        public static bool CheckEnumType(Type t, IntPtr L, int pos)
        {
            return LuaDLL.Of(L).Type(pos) == LuaType.UserData && ToLua.ToObject(L, pos).GetType() == t;
        }

        static bool Is<T>(IntPtr L, int pos)
        {
            return TypeTraits<T>.Check != null ? TypeTraits<T>.Check(L, pos) : CheckType(typeof(T), L, pos);
        }

        /// <summary>
        /// Whether the Lua value at pos converts to t; delegates must come as delegate userdata.
        /// </summary>
        static bool CheckType(Type t, IntPtr L, int pos)
        {
            switch (LuaDLL.Of(L).Type(pos))
            {
                case LuaType.None:
                case LuaType.Nil: return !t.IsValueType;
                case LuaType.Boolean: return t.IsAssignableFrom(typeof(bool));
                case LuaType.Number: return t.IsPrimitive && t != typeof(bool) || t.IsAssignableFrom(typeof(double));
                case LuaType.String: return t == typeof(byte[]) || t.IsAssignableFrom(typeof(string));
                case LuaType.Function: return t.IsAssignableFrom(typeof(LuaFunction));
                case LuaType.Table: return t.IsAssignableFrom(typeof(LuaTable));
                case LuaType.UserData: return t.IsInstanceOfType(ToLua.ToObject(L, pos));
                default: return false;
            }
        }
    }

    /// <summary>
    /// Type checks that an enum wrap installs for its type.
    /// </summary>
    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check;
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push;
    }

    /// <summary>
    /// Builds a delegate of type T that calls a Lua function (self first when given) with the
    /// delegate's arguments and converts its first result to the delegate's return type.
    /// </summary>
    public static class DelegateTraits<T> where T : Delegate
    {
        static readonly Func<LuaFunction, LuaTable, T> make = Build();

        public static T Create(LuaFunction func, LuaTable self = null)
        {
            return make(func, self);
        }

        static Func<LuaFunction, LuaTable, T> Build()
        {
            MethodInfo invoke = typeof(T).GetMethod("Invoke");
            ParameterExpression f = Expression.Parameter(typeof(LuaFunction)), self = Expression.Parameter(typeof(LuaTable));
            ParameterExpression[] ps = Array.ConvertAll(invoke.GetParameters(), p => Expression.Parameter(p.ParameterType));
            Expression args = Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object))));
            Expression call = Expression.Call(typeof(DelegateTraits<T>).GetMethod(nameof(Run), BindingFlags.NonPublic | BindingFlags.Static),
                f, self, args, Expression.Constant(invoke.ReturnType, typeof(Type)));
            Expression body = invoke.ReturnType == typeof(void) ? call : Expression.Convert(call, invoke.ReturnType);
            return Expression.Lambda<Func<LuaFunction, LuaTable, T>>(Expression.Lambda<T>(body, ps), f, self).Compile();
        }

        static object Run(LuaFunction f, LuaTable self, object[] args, Type ret)
        {
            object[] results = f.Call(self == null ? args : args.Prepend(self).ToArray());
            object o = results.Length > 0 ? results[0] : null;
            if (ret == typeof(void))
            {
                return null;
            }
            if (o == null)
            {
                return ret.IsValueType ? Activator.CreateInstance(ret) : null;
            }
            return ret.IsInstanceOfType(o) ? o : Convert.ChangeType(o, ret);
        }
    }
}
