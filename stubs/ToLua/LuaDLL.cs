// Stand-in for tolua's LuaDLL, LuaCSFunction, LuaException and MonoPInvokeCallbackAttribute (tolua not
// available): the lua_*/luaL_*/tolua_* calls the wraps make, handed on to the real Lua 5.4 of KeraLua.
// No call here raises a Lua error by longjmp: luaL_check* throw a C# LuaException, and luaL_throw /
// toluaL_exception push (MARK, message, withPosition) which the Lua-side trampoline of every registered
// function turns into error(message).
using System;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public delegate int LuaCSFunction(IntPtr L);

    [AttributeUsage(AttributeTargets.Method)]
    public sealed class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    public class LuaException : Exception
    {
        internal readonly bool fromLua;
        public LuaException(string msg, Exception inner = null) : base(msg, inner) { }
        internal LuaException(string msg, bool fromLua) : base(msg) { this.fromLua = fromLua; }
    }

    public static class LuaDLL
    {
        internal static readonly IntPtr MARK = (IntPtr)0x746F6C75;
        internal static string fname = "?";
        static IntPtr lastL;
        static Lua lastS;

        internal static Lua S(IntPtr L)
        {
            if (L != lastL || lastS == null) { lastS = Lua.FromIntPtr(L); lastL = L; }
            return lastS;
        }
        internal static void Reset() { lastL = IntPtr.Zero; lastS = null; }

        internal static string TypeName(IntPtr L, int pos)
        {
            var s = S(L);
            var o = s.Type(pos) == LuaType.UserData ? LuaState.ToObj(L, pos) : null;
            return o != null ? o.GetType().FullName : s.TypeName(s.Type(pos));
        }

        internal static LuaException ArgError(IntPtr L, int pos, string expected) =>
            new LuaException($"bad argument #{pos} to '{fname}' ({expected} expected, got {TypeName(L, pos)})");

        public static int lua_gettop(IntPtr L) => S(L).GetTop();
        public static void lua_pushboolean(IntPtr L, bool b) => S(L).PushBoolean(b);
        /// <summary>A whole number goes as a Lua integer, so it prints as tolua's LuaJIT numbers do ("7", not "7.0").</summary>
        public static void lua_pushnumber(IntPtr L, double n)
        {
            // NaN, infinities, fractions and magnitudes of 9e15 or more stay floats, while 2.0
            // becomes integer 2, so math.type in Lua 5.4 reports "integer" for it.
            if (Math.Floor(n) == n && Math.Abs(n) < 9e15) S(L).PushInteger((long)n); else S(L).PushNumber(n);
        }
        public static void lua_pushinteger(IntPtr L, long n) => S(L).PushInteger(n);
        public static void tolua_pushint64(IntPtr L, long n) => S(L).PushInteger(n);

        public static void lua_pushstring(IntPtr L, string str)
        {
            if (str == null) S(L).PushNil(); else S(L).PushBuffer(Encoding.UTF8.GetBytes(str));
        }

        public static string lua_tostring(IntPtr L, int pos)
        {
            var s = S(L);
            switch (s.Type(pos))
            {
                case LuaType.String: return Encoding.UTF8.GetString(s.ToBuffer(pos, false));
                // The stack slot keeps its number, unlike real lua_tostring, which converts it to
                // a string in place, and a whole float such as 7.0 gives "7" here.
                case LuaType.Number: return s.IsInteger(pos) ? s.ToInteger(pos).ToString() : s.ToNumber(pos).ToString("R", System.Globalization.CultureInfo.InvariantCulture);
                default: return null;
            }
        }

        /// <summary>
        /// A numeric string such as "12" gives 0 here, whereas real lua_tonumber converts it.
        /// </summary>
        public static double lua_tonumber(IntPtr L, int pos) => S(L).Type(pos) == LuaType.Number ? S(L).ToNumber(pos) : 0;
        public static bool lua_toboolean(IntPtr L, int pos) => S(L).ToBoolean(pos);
        public static int lua_isuserdata(IntPtr L, int pos) => S(L).IsUserData(pos) ? 1 : 0;

        public static double luaL_checknumber(IntPtr L, int pos)
        {
            var s = S(L);
            if (s.Type(pos) == LuaType.Number) return s.ToNumber(pos);
            if (s.Type(pos) == LuaType.String && double.TryParse(lua_tostring(L, pos), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double d)) return d;
            throw ArgError(L, pos, "number");
        }

        public static bool luaL_checkboolean(IntPtr L, int pos)
        {
            if (S(L).Type(pos) != LuaType.Boolean) throw ArgError(L, pos, "boolean");
            return S(L).ToBoolean(pos);
        }

        public static long tolua_checkint64(IntPtr L, int pos)
        {
            var s = S(L);
            return s.Type(pos) == LuaType.Number && s.IsInteger(pos) ? s.ToInteger(pos) : (long)luaL_checknumber(L, pos);
        }

        /// <summary>
        /// Unlike tolua's luaL_throw, this returns: the caller must return its 3 to Lua, and code
        /// after the call still runs.
        /// </summary>
        public static int luaL_throw(IntPtr L, string msg) => Raise(L, msg, true);

        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            if (o == null && msg != null) return Raise(L, msg, true);
            if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            if (e is LuaException le) return Raise(L, le.Message, !le.fromLua);
            return Raise(L, e.ToString(), true);
        }

        static int Raise(IntPtr L, string msg, bool withPos)
        {
            var s = S(L);
            s.CheckStack(3);
            s.PushLightUserData(MARK);
            lua_pushstring(L, msg ?? "error");
            s.PushBoolean(withPos);
            return 3;
        }
    }
}
