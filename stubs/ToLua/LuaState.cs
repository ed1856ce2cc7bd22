// Stand-in for tolua's LuaState and Debugger (tolua not available), over KeraLua's Lua 5.4.
// A class is registered at the Lua path of its C# name (namespace, nested types under their outer
// class); the class table is the metatable of its objects: __index looks up methods, then getters,
// along the registered base classes; __newindex uses setters. Objects are full userdata holding an
// index into the managed object table (a weak cache gives one userdata per live object; __gc frees
// the slot; a delegate userdata is callable); Lua's print goes to Debugger.Log. Every registered C# function runs behind a Lua
// trampoline that turns the (MARK, msg) result of luaL_throw/toluaL_exception into error(msg); no
// exception crosses the native boundary.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;

namespace LuaInterface
{
    public static class Debugger
    {
        public static bool useLog = true;
        public static void Log(string msg, params object[] args) { if (useLog) UnityEngine.Debug.Log(args.Length > 0 ? string.Format(msg, args) : msg); }
        public static void LogWarning(string msg, params object[] args) { if (useLog) UnityEngine.Debug.LogWarning(args.Length > 0 ? string.Format(msg, args) : msg); }
        public static void LogError(string msg, params object[] args) => UnityEngine.Debug.LogError(args.Length > 0 ? string.Format(msg, args) : msg);
    }

    public class LuaState : IDisposable
    {
        const string Boot = @"
local MARK, csgc, cslog = ...
local rawget, rawset, rawequal, error, tostring, getmetatable, setmetatable = rawget, rawset, rawequal, error, tostring, getmetatable, setmetatable
local get, set, base = {}, {}, {}
local function chk(lvl, a, ...)
  if rawequal(a, MARK) then local m, p = ... error(m, p and lvl or 0) end
  return a, ...
end
local function wrap(f) return function(...) return chk(2, f(...)) end end
local function lookup(c, k)
  repeat
    local v = rawget(c, k) if v ~= nil then return v end
    local g = get[c] g = g and g[k] if g then return nil, g end
    c = base[c]
  until c == nil
end
local function setter(c, k)
  repeat local s = set[c] s = s and s[k] if s then return s end c = base[c] until c == nil
end
local function index(o, k)
  local v, g = lookup(getmetatable(o), k)
  if g then return chk(2, g(o)) end
  if v == nil then error(""field or property '"" .. tostring(k) .. ""' does not exist"", 2) end
  return v
end
local function newindex(o, k, v)
  local s = setter(getmetatable(o), k)
  if not s then error(""field or property '"" .. tostring(k) .. ""' does not exist or is read-only"", 2) end
  return chk(2, s(o, v))
end
local smeta = {
  __index = function(t, k) local v, g = lookup(t, k) if g then return chk(2, g(t)) end return v end,
  __newindex = function(t, k, v)
    local s = setter(t, k) if s then return chk(2, s(t, v)) end
    local _, g = lookup(t, k) if g then error(""field '"" .. tostring(k) .. ""' is read-only"", 2) end
    rawset(t, k, v)
  end,
}
local function path(name)
  local t = _G
  for p in name:gmatch(""[^%.]+"") do
    local n = rawget(t, p) if n == nil then n = {} rawset(t, p, n) end
    t = n
  end
  return t
end
print = function(...)
  local n, t = select(""#"", ...), {...}
  for i = 1, n do t[i] = tostring(t[i]) end
  cslog(table.concat(t, ""\t"", 1, n))
end
return {
  class = function(name, b, hidden)
    local c = hidden and {} or path(name)
    get[c], set[c], base[c] = {}, {}, b
    rawset(c, ""__index"", index) rawset(c, ""__newindex"", newindex) rawset(c, ""__gc"", csgc) rawset(c, ""__name"", name)
    if b then rawset(c, ""__eq"", rawget(b, ""__eq"")) rawset(c, ""__tostring"", rawget(b, ""__tostring"")) end
    return setmetatable(c, smeta)
  end,
  fn = function(c, k, f) rawset(c, k, wrap(f)) end,
  get = function(c, k, f) get[c][k] = f end,
  set = function(c, k, f) set[c][k] = f end,
  wrap = wrap,
  searcher = function(f) table.insert(package.searchers, 2, wrap(f)) end,
  tb = debug.traceback,
}";
        const int MAGIC = 0x6C756174;
        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();
        static LuaState last;

        internal Lua lua;
        internal readonly List<object> objs = new List<object> { null };
        readonly Stack<int> free = new Stack<int>();
        readonly Dictionary<object, int> map = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, int> classes = new Dictionary<Type, int>();
        readonly Dictionary<Type, int> resolved = new Dictionary<Type, int>();
        internal readonly Dictionary<(Type, IntPtr), WeakReference<Delegate>> delegates = new Dictionary<(Type, IntPtr), WeakReference<Delegate>>();
        readonly List<Delegate> keep = new List<Delegate>();
        readonly List<LuaBaseRef> delayed = new List<LuaBaseRef>();
        internal readonly ConcurrentQueue<int> pendingRefs = new ConcurrentQueue<int>();
        readonly int bootRef, uboxRef, tbRef;
        int cur;

        public IntPtr L => lua.Handle;

        public LuaState()
        {
            // This is Lua 5.4, not LuaJIT as in tolua: scripts see integer and float subtypes,
            // table.unpack rather than unpack, and no setfenv.
            lua = new Lua(true) { Encoding = Encoding.UTF8 };
            states[L] = this;
            lua.LoadString(Boot, "=tolua");
            lua.PushLightUserData(LuaDLL.MARK);
            lua.PushCFunction(Keep(new KeraLua.LuaFunction(Gc)));
            lua.PushCFunction(Keep(new KeraLua.LuaFunction(p => { try { Debugger.Log(LuaDLL.lua_tostring(p, 1)); } catch { } return 0; })));
            if (lua.PCall(3, 1, 0) != LuaStatus.OK) throw new LuaException(lua.ToString(-1, false));
            bootRef = lua.Ref(LuaRegistry.Index);
            lua.NewTable();
            lua.NewTable();
            lua.PushString("v");
            lua.SetField(-2, "__mode");
            lua.SetMetaTable(-2);
            uboxRef = lua.Ref(LuaRegistry.Index);
            PushBoot("tb");
            tbRef = lua.Ref(LuaRegistry.Index);
            PushBoot("searcher");
            PushFn("searcher", Searcher, false);
            BootCall(1, 0);
            BeginClass(typeof(object), null, "System.Object", true);
            RegFunction("__tostring", ToLua.op_ToString);
            EndClass();
            BeginClass(typeof(Array), typeof(object), "System.Array", true);
            RegFunction("__index", ArrayIndex);
            RegFunction("__len", ArrayLen);
            EndClass();
            BeginClass(typeof(Delegate), typeof(object), "System.Delegate", true);
            RegFunction("__call", DelegateCall);
            EndClass();
            BeginClass(typeof(EventObject), typeof(object), "LuaInterface.EventObject", true);
            RegFunction("__add", p => EventOpFn(p, EventOp.Add));
            RegFunction("__sub", p => EventOpFn(p, EventOp.Sub));
            EndClass();
        }

        public static LuaState Get(IntPtr L)
        {
            if (last != null && last.lua != null && last.L == L) return last;
            if (!states.TryGetValue(L, out var st)) states.TryGetValue(LuaDLL.S(L).MainThread.Handle, out st);
            return last = st;
        }

        KeraLua.LuaFunction Keep(KeraLua.LuaFunction f) { keep.Add(f); return f; }

        void PushBoot(string name) { lua.RawGetInteger(LuaRegistry.Index, bootRef); lua.GetField(-1, name); lua.Remove(-2); }

        void BootCall(int nargs, int nres)
        {
            if (lua.PCall(nargs, nres, 0) != LuaStatus.OK) { string m = LuaDLL.lua_tostring(L, -1); lua.Pop(1); throw new LuaException(m, true); }
        }

        internal void PushFn(string name, LuaCSFunction f, bool wrapped = true)
        {
            if (wrapped) PushBoot("wrap");
            lua.PushCFunction(Keep(new KeraLua.LuaFunction(p =>
            {
                string old = LuaDLL.fname;
                LuaDLL.fname = name;
                try { return f(p); }
                catch (Exception e) { return LuaDLL.toluaL_exception(p, e); }
                finally { LuaDLL.fname = old; }
            })));
            if (wrapped) BootCall(1, 1);
        }

        public void BeginClass(Type t, Type baseType, string name = null) => BeginClass(t, baseType, name, false);

        void BeginClass(Type t, Type baseType, string name, bool hidden)
        {
            PushBoot("class");
            lua.PushString(name ?? (t.IsGenericType ? t.FullName.Substring(0, t.FullName.IndexOf('`')) : t.FullName).Replace('+', '.'));
            while (baseType != null && !classes.ContainsKey(baseType)) baseType = baseType.BaseType;
            if (baseType != null) lua.RawGetInteger(LuaRegistry.Index, classes[baseType]); else lua.PushNil();
            lua.PushBoolean(hidden);
            BootCall(3, 1);
            if (classes.TryGetValue(t, out int old)) lua.Unref(LuaRegistry.Index, old);
            classes[t] = cur = lua.Ref(LuaRegistry.Index);
            resolved.Clear();
        }

        public void EndClass() => cur = 0;
        public void BeginEnum(Type t) => BeginClass(t, null, null, false);
        public void EndEnum() => cur = 0;

        void Reg(string kind, string name, LuaCSFunction f)
        {
            PushBoot(kind);
            lua.RawGetInteger(LuaRegistry.Index, cur);
            lua.PushString(name);
            PushFn(name, f, false);
            BootCall(3, 0);
        }

        public void RegFunction(string name, LuaCSFunction f) => Reg("fn", name, f);

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null) Reg("get", name, get);
            if (set != null) Reg("set", name, set);
        }

        int ClassOf(Type t)
        {
            if (resolved.TryGetValue(t, out int r)) return r;
            Type b = t;
            while (!classes.ContainsKey(b)) b = b.BaseType ?? typeof(object);
            return resolved[t] = classes[b];
        }

        internal void PushObject(Lua s, object o)
        {
            s.RawGetInteger(LuaRegistry.Index, uboxRef);
            if (map.TryGetValue(o, out int idx))
            {
                if (s.RawGetInteger(-1, idx) == LuaType.UserData) { s.Remove(-2); return; }
                s.Pop(1);
            }
            idx = free.Count > 0 ? free.Pop() : objs.Count;
            if (idx == objs.Count) objs.Add(o); else objs[idx] = o;
            map[o] = idx;
            IntPtr p = s.NewUserData(8);
            Marshal.WriteInt32(p, MAGIC);
            Marshal.WriteInt32(p, 4, idx);
            s.RawGetInteger(LuaRegistry.Index, ClassOf(o.GetType()));
            s.SetMetaTable(-2);
            s.PushCopy(-1);
            s.RawSetInteger(-3, idx);
            s.Remove(-2);
        }

        internal static object ToObj(IntPtr L, int pos)
        {
            var s = LuaDLL.S(L);
            if (s.Type(pos) != LuaType.UserData || s.RawLen(pos) != 8) return null;
            IntPtr p = s.ToUserData(pos);
            if (Marshal.ReadInt32(p) != MAGIC) return null;
            var st = Get(L);
            int idx = Marshal.ReadInt32(p, 4);
            return st != null && idx < st.objs.Count ? st.objs[idx] : null;
        }

        int Gc(IntPtr L)
        {
            try
            {
                var s = LuaDLL.S(L);
                if (s.RawLen(1) != 8) return 0;
                IntPtr p = s.ToUserData(1);
                if (Marshal.ReadInt32(p) != MAGIC) return 0;
                int idx = Marshal.ReadInt32(p, 4);
                object o = objs[idx];
                objs[idx] = null;
                if (o != null && map.TryGetValue(o, out int i) && i == idx) map.Remove(o);
                free.Push(idx);
            }
            catch { }
            return 0;
        }

        static int ArrayIndex(IntPtr L)
        {
            var arr = (Array)ToObj(L, 1);
            if (LuaDLL.S(L).Type(2) == LuaType.Number) ToLua.Push(L, arr.GetValue(LuaDLL.tolua_checkint64(L, 2)));
            else if (LuaDLL.lua_tostring(L, 2) == "Length") LuaDLL.lua_pushinteger(L, arr.Length);
            else return LuaDLL.luaL_throw(L, "field or property '" + LuaDLL.lua_tostring(L, 2) + "' does not exist");
            return 1;
        }

        /// <summary>A delegate userdata called from Lua: arguments are read as its parameter types.</summary>
        static int DelegateCall(IntPtr L)
        {
            var d = (Delegate)ToObj(L, 1);
            var invoke = d.GetType().GetMethod("Invoke");
            var ps = invoke.GetParameters();
            var args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++) args[i] = ToLua.CheckObject(L, i + 2, ps[i].ParameterType);
            object r = d.DynamicInvoke(args);
            if (invoke.ReturnType == typeof(void)) return 0;
            ToLua.Push(L, r);
            return 1;
        }

        static int ArrayLen(IntPtr L) { LuaDLL.lua_pushinteger(L, ((Array)ToObj(L, 1)).Length); return 1; }

        static int EventOpFn(IntPtr L, EventOp op)
        {
            var ev = (EventObject)ToObj(L, 1);
            var d = (Delegate)ToLua.CheckObject(L, 2, ev.type);
            ToLua.Push(L, new EventObject(ev.type) { op = op, func = d });
            return 1;
        }

        int Searcher(IntPtr L)
        {
            string name = ToLua.CheckString(L, 1);
            string file = name.Replace('.', '/') + ".lua";
            byte[] b = LuaFileUtils.Instance?.ReadFile(file);
            if (b == null) { LuaDLL.lua_pushstring(L, "\n\tno file '" + file + "' in LuaFileUtils"); return 1; }
            var s = LuaDLL.S(L);
            if (s.LoadBuffer(Bom(b), "@" + file) != LuaStatus.OK) return LuaDLL.luaL_throw(L, LuaDLL.lua_tostring(L, -1));
            LuaDLL.lua_pushstring(L, file);
            return 2;
        }

        static byte[] Bom(byte[] b) => b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF ? b[3..] : b;

        internal int Call(int top, int nargs)
        {
            if (lua.PCall(nargs, -1, top + 1) == LuaStatus.OK) return top + 2;
            string m = LuaDLL.lua_tostring(L, -1) ?? "(error object is a " + lua.TypeName(lua.Type(-1)) + " value)";
            lua.SetTop(top);
            throw new LuaException(m, true);
        }

        internal int PushTraceback() { int top = lua.GetTop(); lua.RawGetInteger(LuaRegistry.Index, tbRef); return top; }

        void Run(byte[] b, string chunkName)
        {
            int top = PushTraceback();
            if (lua.LoadBuffer(Bom(b), chunkName) != LuaStatus.OK) { string m = LuaDLL.lua_tostring(L, -1); lua.SetTop(top); throw new LuaException(m, true); }
            Call(top, 0);
            lua.SetTop(top);
        }

        /// <summary>
        /// Does nothing in this stub, unlike tolua's Start, which does startup work; here the base
        /// classes and print are set up by the constructor.
        /// </summary>
        public void Start() { }

        public void DoFile(string fileName)
        {
            byte[] b = LuaFileUtils.Instance?.ReadFile(fileName) ?? throw new LuaException("cannot open " + fileName, true);
            Run(b, "@" + fileName);
        }

        public void DoString(string chunk, string chunkName = "LuaState.DoString") => Run(Encoding.UTF8.GetBytes(chunk), chunkName);

        LuaType PushPath(string name)
        {
            lua.RawGetInteger(LuaRegistry.Index, (long)LuaRegistryIndex.Globals);
            foreach (string part in name.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table) { lua.Pop(1); lua.PushNil(); break; }
                lua.PushString(part);
                lua.RawGet(-2);
                lua.Remove(-2);
            }
            return lua.Type(-1);
        }

        public LuaFunction GetFunction(string name, bool beLogMiss = true)
        {
            // Each call makes a new registry reference and LuaFunction, whereas tolua's
            // GetFunction hands back a cached object for a name already fetched.
            if (PushPath(name) == LuaType.Function) return new LuaFunction(lua.Ref(LuaRegistry.Index), this) { name = name };
            lua.Pop(1);
            if (beLogMiss) Debugger.LogWarning("Lua function {0} not exists", name);
            return null;
        }

        public LuaTable GetTable(string name, bool beLogMiss = true)
        {
            if (PushPath(name) == LuaType.Table) return new LuaTable(lua.Ref(LuaRegistry.Index), this) { name = name };
            lua.Pop(1);
            if (beLogMiss) Debugger.LogWarning("Lua table {0} not exists", name);
            return null;
        }

        internal void CallGlobal(string name, params object[] args)
        {
            int top = PushTraceback();
            if (PushPath(name) == LuaType.Nil) { lua.SetTop(top); return; }
            foreach (object a in args) ToLua.Push(L, a);
            Call(top, args.Length);
            lua.SetTop(top);
        }

        public void DelayDispose(LuaBaseRef r) => delayed.Add(r);

        public void Collect()
        {
            while (pendingRefs.TryDequeue(out int r)) if (lua != null) lua.Unref(LuaRegistry.Index, r);
            var list = delayed.ToArray();
            delayed.Clear();
            foreach (var r in list) if (r.IsBegin()) delayed.Add(r); else r.Dispose();
            foreach (var k in new List<(Type, IntPtr)>(delegates.Keys)) if (!delegates[k].TryGetTarget(out _)) delegates.Remove(k);
        }

        public void Dispose()
        {
            if (lua == null) return;
            states.Remove(L);
            if (last == this) last = null;
            lua.Close();
            lua = null;
            LuaDLL.Reset();
            objs.Clear();
            map.Clear();
            delegates.Clear();
            keep.Clear();
        }
    }
}
