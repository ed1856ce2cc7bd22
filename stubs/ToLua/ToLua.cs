// Stand-in for tolua's ToLua, TypeChecker, TypeTraits<T>, StackTraits<T> and DelegateTraits<T> (tolua
// not available): moving values between C# and the Lua stack. Conventions: Lua integers carry int64
// (C# integral types and enums are pushed as Lua integers; enums are read back from numbers);
// float/double are Lua numbers (whole ones as integers); string and byte[] are Lua strings (UTF-8 / raw bytes); bool is boolean;
// Vector2/3/4, Quaternion, Color, Color32, Rect, Bounds {center, extents} and Ray {origin, direction}
// are plain Lua tables with their field names (any struct is also read from such a table); LayerMask
// is its integer value; a destroyed UnityEngine.Object is nil; LuaFunction/LuaTable are their Lua
// values; every other object (delegates, arrays, other structs included) is a userdata.
using System;
using System.Collections.Generic;
using System.Reflection;
using KeraLua;
using UnityEngine;

namespace LuaInterface
{
    public static class ToLua
    {
        static readonly object Fail = new object(), Ok = new object();
        static readonly Dictionary<Type, string[]> tables = new Dictionary<Type, string[]>
        {
            [typeof(Vector2)] = new[] { "x", "y" },
            [typeof(Vector3)] = new[] { "x", "y", "z" },
            [typeof(Vector4)] = new[] { "x", "y", "z", "w" },
            [typeof(Quaternion)] = new[] { "x", "y", "z", "w" },
            [typeof(Color)] = new[] { "r", "g", "b", "a" },
            [typeof(Color32)] = new[] { "r", "g", "b", "a" },
            [typeof(Rect)] = new[] { "x", "y", "width", "height" },
            [typeof(Bounds)] = new[] { "center", "extents" },
            [typeof(Ray)] = new[] { "origin", "direction" },
        };

        public static void Push(IntPtr L, object o)
        {
            var s = LuaDLL.S(L);
            switch (o)
            {
                case null: s.PushNil(); break;
                case UnityEngine.Object uo when uo == null: s.PushNil(); break;
                case string str: LuaDLL.lua_pushstring(L, str); break;
                case bool b: s.PushBoolean(b); break;
                case Enum e: s.PushInteger(Convert.ToInt64(e)); break;
                case ulong ul: s.PushInteger(unchecked((long)ul)); break;
                case int or long or uint or short or ushort or byte or sbyte or char: s.PushInteger(Convert.ToInt64(o)); break;
                case float or double or decimal: LuaDLL.lua_pushnumber(L, Convert.ToDouble(o)); break;
                case byte[] bytes: s.PushBuffer(bytes); break;
                case LuaBaseRef r: r.PushRef(L); break;
                case LayerMask m: s.PushInteger(m.value); break;
                case IntPtr p: s.PushLightUserData(p); break;
                default:
                    if (!tables.TryGetValue(o.GetType(), out var names)) { LuaState.Get(L).PushObject(s, o); break; }
                    // The table gets no metatable, unlike tolua, which gives pushed Vector3,
                    // Quaternion, Color and similar values their Lua-side class, so methods and
                    // operators on them are absent here.
                    s.CreateTable(0, names.Length);
                    foreach (string n in names)
                    {
                        var t = o.GetType();
                        var f = t.GetField(n);
                        Push(L, f != null ? f.GetValue(o) : t.GetProperty(n).GetValue(o));
                        s.SetField(-2, n);
                    }
                    break;
            }
        }

        public static void PushObject(IntPtr L, object o) => Push(L, o);
        public static void PushSealed<T>(IntPtr L, T o) => Push(L, o);
        public static void PushValue<T>(IntPtr L, T o) => Push(L, o);

        internal static object ToVar(IntPtr L, int pos, Type t, int mode)
        {
            var s = LuaDLL.S(L);
            pos = s.AbsIndex(pos);
            var lt = s.Type(pos);
            Type nt = Nullable.GetUnderlyingType(t);
            if (t == typeof(object)) return ToVarObject(L, pos);
            object r = Fail;
            if (lt <= LuaType.Nil) { if (!t.IsValueType || nt != null) return null; }
            else
            {
                t = nt ?? t;
                switch (lt)
                {
                    case LuaType.Number:
                        if (t == typeof(string)) { if (mode != 2) r = LuaDLL.lua_tostring(L, pos); }
                        else if (t.IsEnum) r = Enum.ToObject(t, s.IsInteger(pos) ? s.ToInteger(pos) : (long)s.ToNumber(pos));
                        else if (t == typeof(LayerMask)) r = (LayerMask)(int)s.ToNumber(pos);
                        else if (t.IsPrimitive && t != typeof(bool) && t != typeof(IntPtr)) r = Num(s, pos, t);
                        break;
                    case LuaType.String:
                        if (t == typeof(string)) r = LuaDLL.lua_tostring(L, pos);
                        else if (t == typeof(byte[])) r = s.ToBuffer(pos, false);
                        break;
                    case LuaType.Boolean:
                        if (t == typeof(bool)) r = s.ToBoolean(pos);
                        break;
                    case LuaType.Function:
                        if (t.IsAssignableFrom(typeof(LuaFunction))) r = mode == 2 ? Ok : new LuaFunction(Ref(s, pos), LuaState.Get(L));
                        else if (typeof(Delegate).IsAssignableFrom(t)) r = mode == 2 ? Ok : Dlg(L, pos, t, f => DelegateFactory.dict.TryGetValue(t, out var c) ? c(f, null, false) : throw new LuaException("Delegate " + t.FullName + " not register"));
                        break;
                    case LuaType.Table:
                        if (t.IsAssignableFrom(typeof(LuaTable))) r = mode == 2 ? Ok : new LuaTable(Ref(s, pos), LuaState.Get(L));
                        else if (t.IsArray) r = mode == 2 ? Ok : TableToArray(L, pos, t.GetElementType(), mode);
                        else if (t.IsValueType && !t.IsPrimitive && !t.IsEnum) r = TableToStruct(L, pos, t, mode);
                        break;
                    case LuaType.UserData:
                        object o = LuaState.ToObj(L, pos);
                        if (o != null && t.IsInstanceOfType(o)) r = o;
                        break;
                    case LuaType.LightUserData:
                        if (t == typeof(IntPtr)) r = s.ToUserData(pos);
                        break;
                }
            }
            if (r != Fail || mode == 2) return r;
            if (mode == 1) throw LuaDLL.ArgError(L, pos, Expected(t));
            return t.IsValueType ? Activator.CreateInstance(t) : null;
        }

        static string Expected(Type t) =>
            t == typeof(string) ? "string" : t == typeof(bool) ? "boolean" : t.IsPrimitive || t.IsEnum ? "number" :
            t == typeof(LuaFunction) || typeof(Delegate).IsAssignableFrom(t) ? "function" : t == typeof(LuaTable) ? "table" : t.FullName;

        static int Ref(Lua s, int pos) { s.PushCopy(pos); return s.Ref(LuaRegistry.Index); }

        static object Num(Lua s, int pos, Type t)
        {
            bool isInt = s.IsInteger(pos);
            double d = s.ToNumber(pos);
            long i = isInt ? s.ToInteger(pos) : (long)d;
            switch (Type.GetTypeCode(t))
            {
                case TypeCode.Double: return d;
                case TypeCode.Single: return (float)d;
                case TypeCode.Int32: return unchecked((int)i);
                case TypeCode.UInt32: return unchecked((uint)i);
                case TypeCode.Int64: return i;
                case TypeCode.UInt64: return unchecked((ulong)i);
                case TypeCode.Int16: return unchecked((short)i);
                case TypeCode.UInt16: return unchecked((ushort)i);
                case TypeCode.Byte: return unchecked((byte)i);
                case TypeCode.SByte: return unchecked((sbyte)i);
                case TypeCode.Char: return unchecked((char)i);
                default: return Fail;
            }
        }

        static object TableToArray(IntPtr L, int pos, Type et, int mode)
        {
            var s = LuaDLL.S(L);
            int n = (int)s.RawLen(pos);
            var arr = Array.CreateInstance(et, n);
            for (int i = 0; i < n; i++)
            {
                s.RawGetInteger(pos, i + 1);
                try { arr.SetValue(ToVar(L, -1, et, mode), i); } finally { s.Pop(1); }
            }
            return arr;
        }

        static object TableToStruct(IntPtr L, int pos, Type t, int mode)
        {
            var s = LuaDLL.S(L);
            object o = Activator.CreateInstance(t);
            s.PushNil();
            while (s.Next(pos))
            {
                try
                {
                    if (s.Type(-2) != LuaType.String) continue;
                    string k = LuaDLL.lua_tostring(L, -2);
                    var f = t.GetField(k);
                    var p = f == null ? t.GetProperty(k) : null;
                    if (f != null) f.SetValue(o, ToVar(L, -1, f.FieldType, mode == 2 ? 0 : mode));
                    else if (p != null && p.CanWrite) p.SetValue(o, ToVar(L, -1, p.PropertyType, mode == 2 ? 0 : mode));
                    else if (mode == 2) { s.Pop(1); return Fail; }   // a check: a key t lacks means another struct
                }
                finally { s.Pop(1); }
            }
            return o;
        }

        internal static Delegate Dlg(IntPtr L, int pos, Type t, Func<LuaFunction, Delegate> make)
        {
            var st = LuaState.Get(L);
            var key = (t, LuaDLL.S(L).ToPointer(pos));
            if (st.delegates.TryGetValue(key, out var w) && w.TryGetTarget(out var d)) return d;
            d = make(new LuaFunction(Ref(LuaDLL.S(L), pos), st));
            st.delegates[key] = new WeakReference<Delegate>(d);
            return d;
        }

        public static object ToVarObject(IntPtr L, int pos)
        {
            var s = LuaDLL.S(L);
            pos = s.AbsIndex(pos);
            switch (s.Type(pos))
            {
                case LuaType.Number: return s.IsInteger(pos) ? s.ToInteger(pos) : (object)s.ToNumber(pos);
                case LuaType.String: return LuaDLL.lua_tostring(L, pos);
                case LuaType.Boolean: return s.ToBoolean(pos);
                case LuaType.Table: return new LuaTable(Ref(s, pos), LuaState.Get(L));
                case LuaType.Function: return new LuaFunction(Ref(s, pos), LuaState.Get(L));
                case LuaType.UserData: return LuaState.ToObj(L, pos);
                case LuaType.LightUserData: return s.ToUserData(pos);
                default: return null;
            }
        }

        public static object ToObject(IntPtr L, int pos) => LuaDLL.S(L).Type(pos) == LuaType.UserData ? LuaState.ToObj(L, pos) : ToVarObject(L, pos);
        public static T CheckObject<T>(IntPtr L, int pos) => (T)ToVar(L, pos, typeof(T), 1);
        public static object CheckObject(IntPtr L, int pos, Type t) => ToVar(L, pos, t, 1);
        public static T? CheckNullable<T>(IntPtr L, int pos) where T : struct => (T?)ToVar(L, pos, typeof(T?), 1);
        public static string ToString(IntPtr L, int pos) => LuaDLL.lua_tostring(L, pos);
        public static string CheckString(IntPtr L, int pos) => (string)ToVar(L, pos, typeof(string), 1);
        public static byte[] CheckByteBuffer(IntPtr L, int pos) => (byte[])ToVar(L, pos, typeof(byte[]), 1);
        public static string[] CheckStringArray(IntPtr L, int pos) => (string[])ToVar(L, pos, typeof(string[]), 1);
        public static T[] CheckObjectArray<T>(IntPtr L, int pos) => (T[])ToVar(L, pos, typeof(T[]), 1);
        public static LuaFunction CheckLuaFunction(IntPtr L, int pos) =>
            LuaDLL.S(L).Type(pos) == LuaType.Function ? (LuaFunction)ToVar(L, pos, typeof(LuaFunction), 1) : throw LuaDLL.ArgError(L, pos, "function");
        public static LuaTable CheckLuaTable(IntPtr L, int pos) => (LuaTable)ToVar(L, pos, typeof(LuaTable), 1);
        public static T CheckDelegate<T>(IntPtr L, int pos)
        {
            if (LuaDLL.S(L).Type(pos) != LuaType.Function) return (T)ToVar(L, pos, typeof(T), 1);
            return (T)(object)Dlg(L, pos, typeof(T), f => (Delegate)(object)DelegateTraits<T>.Create(f));
        }

        public static Vector2 ToVector2(IntPtr L, int pos) => (Vector2)ToVar(L, pos, typeof(Vector2), 0);
        public static Vector3 ToVector3(IntPtr L, int pos) => (Vector3)ToVar(L, pos, typeof(Vector3), 0);
        public static Vector4 ToVector4(IntPtr L, int pos) => (Vector4)ToVar(L, pos, typeof(Vector4), 0);
        public static Color ToColor(IntPtr L, int pos) => (Color)ToVar(L, pos, typeof(Color), 0);
        public static Bounds ToBounds(IntPtr L, int pos) => (Bounds)ToVar(L, pos, typeof(Bounds), 0);

        public static string[] ToParamsString(IntPtr L, int pos, int count)
        {
            var r = new string[Math.Max(count, 0)];
            for (int i = 0; i < r.Length; i++) r[i] = ToString(L, pos + i);
            return r;
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException($"no overload for method '{LuaDLL.fname}' takes '{n}' arguments");
        }

        [MonoPInvokeCallback(typeof(LuaCSFunction))]
        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaDLL.lua_pushstring(L, o == null ? "null" : o.ToString());
            return 1;
        }

        internal static bool Is(IntPtr L, int pos, Type t) => ToVar(L, pos, t, 2) != Fail;
    }

    public static class TypeChecker
    {
        public static bool CheckEnumType(Type t, IntPtr L, int pos) => ToLua.Is(L, pos, t);
        public static bool CheckDelegateType(Type t, IntPtr L, int pos) => ToLua.Is(L, pos, t);

        public static bool CheckParamsType<T>(IntPtr L, int begin, int count)
        {
            for (int i = 0; i < count; i++) if (!TypeTraits<T>.Check(L, begin + i)) return false;
            return true;
        }

        public static bool CheckTypes<T1>(IntPtr L, int p) => TypeTraits<T1>.Check(L, p);
        public static bool CheckTypes<T1, T2>(IntPtr L, int p) => CheckTypes<T1>(L, p) && TypeTraits<T2>.Check(L, p + 1);
        public static bool CheckTypes<T1, T2, T3>(IntPtr L, int p) => CheckTypes<T1, T2>(L, p) && TypeTraits<T3>.Check(L, p + 2);
        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int p) => CheckTypes<T1, T2, T3>(L, p) && TypeTraits<T4>.Check(L, p + 3);
        public static bool CheckTypes<T1, T2, T3, T4, T5>(IntPtr L, int p) => CheckTypes<T1, T2, T3, T4>(L, p) && TypeTraits<T5>.Check(L, p + 4);
        public static bool CheckTypes<T1, T2, T3, T4, T5, T6>(IntPtr L, int p) => CheckTypes<T1, T2, T3, T4, T5>(L, p) && TypeTraits<T6>.Check(L, p + 5);
        public static bool CheckTypes<T1, T2, T3, T4, T5, T6, T7>(IntPtr L, int p) => CheckTypes<T1, T2, T3, T4, T5, T6>(L, p) && TypeTraits<T7>.Check(L, p + 6);
        public static bool CheckTypes<T1, T2, T3, T4, T5, T6, T7, T8>(IntPtr L, int p) => CheckTypes<T1, T2, T3, T4, T5, T6, T7>(L, p) && TypeTraits<T8>.Check(L, p + 7);
        public static bool CheckTypes<T1, T2, T3, T4, T5, T6, T7, T8, T9>(IntPtr L, int p) => CheckTypes<T1, T2, T3, T4, T5, T6, T7, T8>(L, p) && TypeTraits<T9>.Check(L, p + 8);
    }

    public static class TypeTraits<T>
    {
        public static Func<IntPtr, int, bool> Check = (L, pos) => ToLua.Is(L, pos, typeof(T));
        public static void Init(Func<IntPtr, int, bool> check) { if (check != null) Check = check; }
    }

    public static class StackTraits<T>
    {
        public static Action<IntPtr, T> Push = (L, v) => ToLua.Push(L, v);
        public static Func<IntPtr, int, T> Check = (L, pos) => (T)ToLua.ToVar(L, pos, typeof(T), 1);
        public static Func<IntPtr, int, T> To = (L, pos) => (T)ToLua.ToVar(L, pos, typeof(T), 0);
    }

    public static class DelegateTraits<T>
    {
        static DelegateFactory.DelegateCreate create;
        public static void Init(DelegateFactory.DelegateCreate func) => create = func;

        public static T Create(LuaFunction func) => Make(func, null, false);
        public static T Create(LuaFunction func, LuaTable self) => Make(func, self, true);

        static T Make(LuaFunction func, LuaTable self, bool flag)
        {
            var c = create ?? (DelegateFactory.dict.TryGetValue(typeof(T), out var d) ? d : throw new LuaException("Delegate " + typeof(T).FullName + " not register"));
            return (T)(object)c(func, self, flag);
        }
    }
}
