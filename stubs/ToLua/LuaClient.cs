// Stand-in for tolua's LuaClient, LuaLooper and the cjson module (tolua not available). LuaClient.Awake
// builds the state synchronously: InitLoader, new LuaState, OpenLibs, LuaBinder.Bind,
// DelegateFactory.Register, then OnLoadFinished. LuaLooper calls the Lua globals UpdateBeat(deltaTime,
// unscaledDeltaTime), LateUpdateBeat() and FixedUpdateBeat(fixedDeltaTime) when they exist. cjson
// (require "cjson": encode, decode, null) works over Newtonsoft.Json.
using System;
using System.IO;
using KeraLua;
using LuaInterface;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

/// <summary>
/// Keeps one LuaState per client: Awake sets Instance, builds and binds the state, starts it and
/// adds a LuaLooper that calls the Lua beat globals each frame. Destroy disposes the state once and
/// clears Instance only while it still points at this client. The cjson table reaches
/// package.loaded only if an OpenLibs override calls OpenCJson.
/// </summary>
public class LuaClient : MonoBehaviour
{
    public static LuaClient Instance { get; protected set; }
    protected LuaState luaState;
    protected LuaLooper loop;

    public static LuaState GetMainState() => Instance == null ? null : Instance.luaState;

    protected virtual LuaFileUtils InitLoader() => LuaFileUtils.Instance ?? (LuaFileUtils.Instance = new LuaFileUtils());
    protected virtual void OpenLibs() { }
    protected void OpenCJson() => LuaCJson.Open(luaState);

    /// <summary>
    /// Unlike tolua's LuaClient, this stub does not call StartMain here, so no Main.lua is run and
    /// no Main function is called.
    /// </summary>
    protected virtual void OnLoadFinished()
    {
        luaState.Start();
        StartLooper();
    }

    protected void StartLooper()
    {
        loop = gameObject.AddComponent<LuaLooper>();
        loop.luaState = luaState;
    }

    protected virtual void Awake()
    {
        Instance = this;
        InitLoader();
        luaState = new LuaState();
        OpenLibs();
        LuaBinder.Bind(luaState);
        DelegateFactory.Register();
        OnLoadFinished();
    }

    public virtual void Destroy()
    {
        if (luaState != null)
        {
            var state = luaState;
            luaState = null;
            state.Dispose();
            LuaFileUtils.Instance?.Dispose();
        }
        if (Instance == this) Instance = null;
    }

    protected virtual void OnDestroy() => Destroy();
}

namespace LuaInterface
{
    /// <summary>
    /// Unlike tolua's LuaLooper, which calls FixedUpdateBeat from FixedUpdate, this stub has no
    /// FixedUpdate, so that beat never runs.
    /// </summary>
    public class LuaLooper : MonoBehaviour
    {
        public LuaState luaState;

        void Update() => luaState?.CallGlobal("UpdateBeat", Time.deltaTime, Time.unscaledDeltaTime);

        void LateUpdate()
        {
            luaState?.CallGlobal("LateUpdateBeat");
            luaState?.Collect();
        }

        public void Destroy() => luaState = null;
    }

    static class LuaCJson
    {
        internal static void Open(LuaState state)
        {
            var s = state.lua;
            s.NewTable();
            state.PushFn("encode", Encode);
            s.SetField(-2, "encode");
            state.PushFn("decode", Decode);
            s.SetField(-2, "decode");
            s.PushLightUserData(IntPtr.Zero);
            s.SetField(-2, "null");
            s.GetSubTable((int)LuaRegistry.Index, "_LOADED");
            s.PushCopy(-2);
            s.SetField(-2, "cjson");
            s.Pop(2);
        }

        static int Encode(IntPtr L)
        {
            ToLua.CheckArgsCount(L, 1);
            LuaDLL.lua_pushstring(L, ToJson(L, 1, 0).ToString(Formatting.None));
            return 1;
        }

        static JToken ToJson(IntPtr L, int pos, int depth)
        {
            var s = LuaDLL.S(L);
            pos = s.AbsIndex(pos);
            if (depth > 1000) throw new LuaException("Cannot serialise, excessive nesting (1001)");
            switch (s.Type(pos))
            {
                case LuaType.Nil: return JValue.CreateNull();
                case LuaType.Boolean: return new JValue(s.ToBoolean(pos));
                case LuaType.String: return new JValue(LuaDLL.lua_tostring(L, pos));
                case LuaType.Number:
                    if (s.IsInteger(pos)) return new JValue(s.ToInteger(pos));
                    double d = s.ToNumber(pos);
                    if (double.IsNaN(d) || double.IsInfinity(d)) throw new LuaException("Cannot serialise number: must not be NaN or Inf");
                    return Math.Floor(d) == d && Math.Abs(d) < 1e15 ? new JValue((long)d) : new JValue(d);
                case LuaType.LightUserData when s.ToUserData(pos) == IntPtr.Zero: return JValue.CreateNull();
                case LuaType.Table:
                    long n = s.RawLen(pos), count = 0;
                    bool array = true;
                    s.PushNil();
                    while (s.Next(pos))
                    {
                        count++;
                        if (!s.IsInteger(-2) || s.ToInteger(-2) < 1 || s.ToInteger(-2) > n) array = false;
                        s.Pop(1);
                    }
                    if (array && count == n && n > 0)
                    {
                        var a = new JArray();
                        for (int i = 1; i <= n; i++) { s.RawGetInteger(pos, i); a.Add(ToJson(L, -1, depth + 1)); s.Pop(1); }
                        return a;
                    }
                    var o = new JObject();
                    s.PushNil();
                    while (s.Next(pos))
                    {
                        var kt = s.Type(-2);
                        if (kt != LuaType.String && kt != LuaType.Number) throw new LuaException("Cannot serialise " + s.TypeName(kt) + ": table key must be a number or string");
                        o[LuaDLL.lua_tostring(L, -2)] = ToJson(L, -1, depth + 1);
                        s.Pop(1);
                    }
                    return o;
                default: throw new LuaException("Cannot serialise " + s.TypeName(s.Type(pos)) + ": type not supported");
            }
        }

        static int Decode(IntPtr L)
        {
            ToLua.CheckArgsCount(L, 1);
            var reader = new JsonTextReader(new StringReader(ToLua.CheckString(L, 1))) { DateParseHandling = DateParseHandling.None, FloatParseHandling = FloatParseHandling.Double };
            Push(L, JToken.ReadFrom(reader));
            return 1;
        }

        static void Push(IntPtr L, JToken t)
        {
            var s = LuaDLL.S(L);
            s.CheckStack(4);
            switch (t)
            {
                case JObject o:
                    s.CreateTable(0, o.Count);
                    foreach (var p in o) { LuaDLL.lua_pushstring(L, p.Key); Push(L, p.Value); s.RawSet(-3); }
                    break;
                case JArray a:
                    s.CreateTable(a.Count, 0);
                    for (int i = 0; i < a.Count; i++) { Push(L, a[i]); s.RawSetInteger(-2, i + 1); }
                    break;
                case JValue v when v.Type == JTokenType.Integer:
                    if (v.Value is System.Numerics.BigInteger b) s.PushNumber((double)b); else s.PushInteger(Convert.ToInt64(v.Value));
                    break;
                case JValue v when v.Type == JTokenType.Null: s.PushLightUserData(IntPtr.Zero); break;
                case JValue v: ToLua.Push(L, v.Value); break;
            }
        }
    }
}
