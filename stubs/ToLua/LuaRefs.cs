// Stand-in for tolua's LuaBaseRef, LuaFunction, LuaTable, LuaDelegate, EventObject and EventOp (tolua
// not available): registry references into the KeraLua state. A LuaFunction call runs under
// debug.traceback; a Lua error becomes a C# LuaException carrying the message and traceback. Refs
// dropped without Dispose are released by LuaState.Collect (their finalizer only queues the ref).
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    public abstract class LuaBaseRef : IDisposable
    {
        public string name;
        protected int reference;
        protected LuaState luaState;

        protected LuaBaseRef(int reference, LuaState state) { this.reference = reference; luaState = state; }
        ~LuaBaseRef() { if (reference > 0) luaState?.pendingRefs.Enqueue(reference); }

        public LuaState GetLuaState() => luaState;
        public virtual bool IsBegin() => false;
        internal Lua S => luaState.lua ?? throw new LuaException("the LuaState of " + (name ?? GetType().Name) + " is disposed");

        internal void PushRef(IntPtr L)
        {
            if (reference > 0 && luaState.lua != null) LuaDLL.S(L).RawGetInteger(LuaRegistry.Index, reference); else LuaDLL.S(L).PushNil();
        }

        public virtual void Dispose()
        {
            if (reference > 0 && luaState.lua != null) luaState.lua.Unref(LuaRegistry.Index, reference);
            reference = 0;
            GC.SuppressFinalize(this);
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        readonly Stack<int> tops = new Stack<int>();
        int top, ret;

        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        public override bool IsBegin() => tops.Count > 0;

        public void BeginPCall()
        {
            _ = S;
            tops.Push(top);
            top = luaState.PushTraceback();
            PushRef(luaState.L);
        }

        public void Push(object o) => ToLua.Push(luaState.L, o);
        public void PushObject(object o) => ToLua.Push(luaState.L, o);
        public void PushValue(object o) => ToLua.Push(luaState.L, o);

        public void PCall()
        {
            try { ret = luaState.Call(top, S.GetTop() - top - 2); }
            catch { top = tops.Pop(); throw; }
        }

        public void EndPCall()
        {
            if (tops.Count == 0) return;
            luaState.lua?.SetTop(top);
            top = tops.Pop();
        }

        public void Call(params object[] args)
        {
            BeginPCall();
            foreach (object o in args ?? new object[] { null }) ToLua.Push(luaState.L, o);
            PCall();
            EndPCall();
        }

        public void Call<T1, T2, T3>(T1 a1, T2 a2, T3 a3) => Call(new object[] { a1, a2, a3 });

        object Ret(Type t)
        {
            try { return ToLua.ToVar(luaState.L, ret++, t, 1); }
            catch { EndPCall(); throw; }
        }

        public object CheckObject(Type t) => Ret(t);
        public double CheckNumber() => (double)Ret(typeof(double));
        public long CheckLong() => (long)Ret(typeof(long));
        public ulong CheckULong() => (ulong)Ret(typeof(ulong));
        public bool CheckBoolean() => (bool)Ret(typeof(bool));
        public string CheckString() => (string)Ret(typeof(string));
        public byte[] CheckByteBuffer() => (byte[])Ret(typeof(byte[]));
        public UnityEngine.Vector2 CheckVector2() => (UnityEngine.Vector2)Ret(typeof(UnityEngine.Vector2));
        public UnityEngine.Vector3 CheckVector3() => (UnityEngine.Vector3)Ret(typeof(UnityEngine.Vector3));
        public UnityEngine.Vector4 CheckVector4() => (UnityEngine.Vector4)Ret(typeof(UnityEngine.Vector4));
        public UnityEngine.Quaternion CheckQuaternion() => (UnityEngine.Quaternion)Ret(typeof(UnityEngine.Quaternion));
        public UnityEngine.Color CheckColor() => (UnityEngine.Color)Ret(typeof(UnityEngine.Color));
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        object Get(Action<Lua> key)
        {
            var s = S;
            PushRef(luaState.L);
            key(s);
            s.RawGet(-2);
            object o = ToLua.ToVarObject(luaState.L, -1);
            s.Pop(2);
            return o;
        }

        void Set(Action<Lua> key, object value)
        {
            var s = S;
            PushRef(luaState.L);
            key(s);
            ToLua.Push(luaState.L, value);
            s.RawSet(-3);
            s.Pop(1);
        }

        public object this[string key]
        {
            get => Get(s => LuaDLL.lua_pushstring(luaState.L, key));
            set => Set(s => LuaDLL.lua_pushstring(luaState.L, key), value);
        }

        public object this[int key]
        {
            get => Get(s => s.PushInteger(key));
            set => Set(s => s.PushInteger(key), value);
        }

        public int Length
        {
            get { var s = S; PushRef(luaState.L); int n = (int)s.RawLen(-1); s.Pop(1); return n; }
        }
    }

    public class LuaDelegate
    {
        public LuaFunction func;
        public LuaTable self;
        public System.Reflection.MethodInfo method;

        public LuaDelegate(LuaFunction func) { this.func = func; }
        public LuaDelegate(LuaFunction func, LuaTable self) { this.func = func; this.self = self; }
    }

    public enum EventOp { None, Add, Sub }

    public class EventObject
    {
        public EventOp op = EventOp.None;
        public Delegate func;
        public Type type;

        public EventObject(Type t) { type = t; }
    }
}
