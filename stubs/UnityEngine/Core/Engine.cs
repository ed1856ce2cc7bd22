// Stand-in for the Unity engine's native core (engine not available): the scene registry, message
// calls by reflection, coroutines, Invoke timers, destruction, Instantiate's deep copy, and the player
// loop the host drives through EngineHost (Reset, Frame, Quit); a frame renders the enabled cameras after LateUpdate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's part of the player loop: tests and the Player drive frames through it.</summary>
    public static class EngineHost
    {
        /// <summary>Set by Application.Quit(); the host ends its loop.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Destroys every object (OnDisable/OnDestroy are sent) and clears all engine state.</summary>
        public static void Reset()
        {
            foreach (var go in Engine.SceneObjects()) if (go.transform.m_parent == null) Engine.DestroyNow(go);
            foreach (var go in Engine.s_objects.ToArray()) if (go.transform.m_parent == null) Engine.DestroyNow(go);
            Engine.s_objects.Clear(); Engine.s_coroutines.Clear(); Engine.s_invokes.Clear();
            Engine.s_pendingDestroy.Clear(); Engine.s_watched.Clear(); Engine.s_buildingAsset = 0;
            QuitRequested = false;
            Time.ResetState(); Screen.ResetState(); Input.ResetState(); PlayerPrefs.ResetState();
            Application.ResetState(); AssetBundle.ResetState(); Resources.ResetState(); UnityEditor.AssetDatabase.ResetState();
            SceneManagement.SceneManager.ResetState(); LayerMask.ResetState(); Random.InitState(Environment.TickCount);
        }

        /// <summary>One frame in Unity's order.</summary>
        public static void Frame(float dt = 1f / 30)
        {
            // Unlike Unity's player loop, a frame here has no FixedUpdate step, physics or
            // animation, and OnGUI is called once per frame, while Unity may call it several times
            // in a frame, once for each GUI event.
            Time.Advance(dt);
            Application.FlushThreadedLogs();
            foreach (var mb in Engine.Behaviours())
                if (!mb.m_started && mb.isActiveAndEnabled && mb.m_gameObject.Live && !mb.m_destroyed)
                { mb.m_started = true; Engine.Call(mb, "Start"); }
            foreach (var mb in Engine.Behaviours())
                if (mb.m_started && mb.isActiveAndEnabled && mb.m_gameObject.Live && !mb.m_destroyed) Engine.Call(mb, "Update");
            Engine.RunCoroutines(false);
            Engine.RunInvokes();
            foreach (var mb in Engine.Behaviours())
                if (mb.m_started && mb.isActiveAndEnabled && mb.m_gameObject.Live && !mb.m_destroyed) Engine.Call(mb, "LateUpdate");
            foreach (var cam in Camera.allCameras) cam.Render();
            foreach (var mb in Engine.Behaviours())
                if (mb.m_started && mb.isActiveAndEnabled && mb.m_gameObject.Live && !mb.m_destroyed) Engine.Call(mb, "OnGUI");
            Engine.RunCoroutines(true);
            foreach (var op in Engine.s_watched.ToArray()) if (op.Poll()) Engine.s_watched.Remove(op);
            Engine.RunDestroys();
        }

        /// <summary>Sends OnApplicationQuit to every live behaviour.</summary>
        public static void Quit()
        {
            // newest first, as a teardown runs: what the boot made first (GameLaunch) hears it last
            foreach (var mb in Engine.Behaviours().Where(m => m.m_gameObject.Live).Reverse()) Engine.Call(mb, "OnApplicationQuit");
        }
        public static void Pause(bool paused) { foreach (var mb in Engine.Behaviours().Where(m => m.m_gameObject.Live)) Engine.Call(mb, "OnApplicationPause", paused); }
        public static void Focus(bool focus) { foreach (var mb in Engine.Behaviours().Where(m => m.m_gameObject.Live)) Engine.Call(mb, "OnApplicationFocus", focus); }
    }

    internal static class Engine
    {
        internal static readonly List<GameObject> s_objects = new List<GameObject>();
        internal static int s_buildingAsset;
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<(MonoBehaviour mb, string method, float at, float repeat)> s_invokes = new List<(MonoBehaviour, string, float, float)>();
        internal static readonly List<(Object obj, float at)> s_pendingDestroy = new List<(Object, float)>();
        internal static readonly List<AsyncOperation> s_watched = new List<AsyncOperation>();
        static readonly Dictionary<(Type, string), MethodInfo[]> s_methods = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        internal static GameObject[] SceneObjects() => s_objects.Where(g => !g.m_isAsset && !g.m_destroyed).ToArray();
        internal static IEnumerable<MonoBehaviour> Behaviours() => SceneObjects().SelectMany(g => g.m_components.OfType<MonoBehaviour>().ToArray());

        /// <summary>Finds a type across loaded assemblies by full name, then by simple name.</summary>
        internal static Type FindType(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            lock (s_types)
            {
                if (s_types.TryGetValue(name, out var t)) return t;
                var asms = AppDomain.CurrentDomain.GetAssemblies();
                t = asms.Select(a => a.GetType(name, false)).FirstOrDefault(x => x != null)
                    ?? asms.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
                           .FirstOrDefault(x => x.Name == name);
                if (t != null) s_types[name] = t;
                return t;
            }
        }

        // ---- messages
        static MethodInfo[] Methods(Type type, string name)
        {
            lock (s_methods)
            {
                if (s_methods.TryGetValue((type, name), out var ms)) return ms;
                var list = new List<MethodInfo>();
                for (var t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(ScriptableObject); t = t.BaseType)
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && m.GetParameters().Length <= 1 && !m.IsGenericMethodDefinition));
                return s_methods[(type, name)] = list.ToArray();
            }
        }

        /// <summary>Calls the method of that name (any access) with no or one argument; exceptions are logged.</summary>
        internal static object CallMessage(Object target, string name, object arg, bool withArg, out bool found)
        {
            found = false;
            var ms = Methods(target.GetType(), name);
            MethodInfo m = null;
            if (withArg && arg != null) m = ms.FirstOrDefault(x => x.GetParameters().Length == 1 && x.GetParameters()[0].ParameterType.IsInstanceOfType(arg));
            m ??= ms.FirstOrDefault(x => x.GetParameters().Length == 0);
            if (m == null && withArg && arg == null) m = ms.FirstOrDefault(x => x.GetParameters().Length == 1);
            if (m == null) return null;
            found = true;
            var ps = m.GetParameters();
            object[] args = ps.Length == 0 ? null : new[] { arg ?? (ps[0].ParameterType.IsValueType ? Activator.CreateInstance(ps[0].ParameterType) : null) };
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e, target); }
            catch (Exception e) { Debug.LogException(e, target); }
            return null;
        }

        /// <summary>A lifecycle message; an IEnumerator result (Start as a coroutine) is started.</summary>
        internal static void Call(MonoBehaviour mb, string name, object arg = null)
        {
            if (mb.m_destroyed) return;
            if (CallMessage(mb, name, arg, arg != null, out _) is IEnumerator e && mb.m_gameObject.Live) StartCoroutine(mb, e);
        }

        internal static void Send(IEnumerable<GameObject> targets, string name, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (var go in targets.ToArray())
                foreach (var mb in go.m_components.OfType<MonoBehaviour>().ToArray())
                    if (!mb.m_destroyed) { CallMessage(mb, name, value, true, out var f); any |= f; }
            if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
        }

        // ---- activation: Awake, OnEnable, OnDisable
        internal static void Refresh(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || mb.m_destroyed || mb.m_gameObject == null) return;
            var go = mb.m_gameObject;
            if (!go.Live)
            {
                if (mb.m_onEnabled) { mb.m_onEnabled = false; Call(mb, "OnDisable"); }
                StopCoroutines(mb, c => true);
                return;
            }
            if (!mb.m_awoken) { mb.m_awoken = true; Call(mb, "Awake"); }
            bool want = !mb.m_destroyed && go.Live && mb.enabled;
            if (want && !mb.m_onEnabled) { mb.m_onEnabled = true; Call(mb, "OnEnable"); }
            else if (!want && mb.m_onEnabled) { mb.m_onEnabled = false; Call(mb, "OnDisable"); }
        }
        internal static void RefreshTree(GameObject root)
        {
            foreach (var t in root.transform.Walk().ToArray())
                foreach (var c in t.gameObject.m_components.ToArray())
                    if (c is Behaviour b) Refresh(b);
        }

        // ---- coroutines
        internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string method = null)
        {
            if (routine == null) { Debug.LogError("StartCoroutine: routine is null"); return null; }
            if (mb.m_destroyed || mb.m_gameObject == null || !mb.m_gameObject.Live)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
                return null;
            }
            var co = new Coroutine { m_owner = mb, m_root = routine, m_method = method };
            co.m_stack.Push(routine);
            s_coroutines.Add(co);
            Step(co);
            return co;
        }
        static void Step(Coroutine co)
        {
            co.m_stepFrame = Time.frameCount;
            while (!co.m_done)
            {
                if (co.m_stack.Count == 0) { co.m_done = true; return; }
                var e = co.m_stack.Peek();
                bool more;
                try { more = e.MoveNext(); }
                catch (Exception ex) { Debug.LogException(ex, co.m_owner); co.m_done = true; return; }
                if (!more) { co.m_stack.Pop(); continue; }
                var cur = e.Current;
                if (cur is IEnumerator nested) { co.m_stack.Push(nested); continue; }
                co.m_wait = cur;
                if (cur is WaitForSeconds w) co.m_resumeAt = Time.time + w.m_Seconds;
                return;
            }
        }
        static bool Ready(Coroutine co, bool endOfFrame)
        {
            switch (co.m_wait)
            {
                case WaitForEndOfFrame _: return endOfFrame;
                case WaitForSeconds _: return !endOfFrame && Time.time >= co.m_resumeAt;
                case Coroutine c: return !endOfFrame && c.m_done;
                case AsyncOperation op: return !endOfFrame && op.isDone;
                default: return !endOfFrame;
            }
        }
        internal static void RunCoroutines(bool endOfFrame)
        {
            foreach (var co in s_coroutines.ToArray())
            {
                if (co.m_done) continue;
                if (co.m_owner.m_destroyed || !co.m_owner.m_gameObject.Live) { co.m_done = true; continue; }
                if ((endOfFrame || co.m_stepFrame != Time.frameCount) && Ready(co, endOfFrame)) Step(co);
            }
            s_coroutines.RemoveAll(c => c.m_done);
        }
        internal static void StopCoroutines(MonoBehaviour mb, Func<Coroutine, bool> match)
        {
            foreach (var c in s_coroutines.ToArray())
                if (c.m_owner == (object)mb && match(c)) { c.m_done = true; s_coroutines.Remove(c); }
        }

        // ---- Invoke timers
        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat) => s_invokes.Add((mb, method, Time.time + time, repeat));
        internal static void CancelInvoke(MonoBehaviour mb, string method) => s_invokes.RemoveAll(i => i.mb == (object)mb && (method == null || i.method == method));
        internal static bool IsInvoking(MonoBehaviour mb, string method) => s_invokes.Any(i => i.mb == (object)mb && (method == null || i.method == method));
        internal static void RunInvokes()
        {
            foreach (var inv in s_invokes.ToArray())
            {
                int idx = s_invokes.IndexOf(inv);
                if (idx < 0) continue;
                if (inv.mb.m_destroyed) { s_invokes.RemoveAt(idx); continue; }
                if (Time.time < inv.at) continue;
                if (inv.repeat > 0) s_invokes[idx] = (inv.mb, inv.method, Math.Max(inv.at + inv.repeat, Time.time + 1e-4f), inv.repeat);
                else s_invokes.RemoveAt(idx);
                if (inv.mb.m_gameObject != null && inv.mb.m_gameObject.Live) Call(inv.mb, inv.method);
            }
        }

        // ---- destruction
        internal static void DestroyLater(Object obj, float t)
        {
            if (!s_pendingDestroy.Any(p => p.obj == (object)obj)) s_pendingDestroy.Add((obj, Time.time + t));
        }
        internal static void RunDestroys()
        {
            foreach (var p in s_pendingDestroy.ToArray())
                if (Time.time >= p.at) { s_pendingDestroy.Remove(p); DestroyNow(p.obj); }
        }
        internal static void DestroyNow(Object obj)
        {
            if (Object.IsNull(obj) || obj.m_dying) return;
            obj.m_dying = true;
            switch (obj)
            {
                case GameObject go:
                    var all = go.transform.Walk().Select(t => t.gameObject).ToArray();
                    var mbs = all.SelectMany(g => g.m_components.OfType<MonoBehaviour>()).ToArray();
                    foreach (var mb in mbs) if (mb.m_onEnabled) { mb.m_onEnabled = false; Call(mb, "OnDisable"); }
                    foreach (var mb in mbs) if (mb.m_awoken) Call(mb, "OnDestroy");
                    go.transform.m_parent?.m_children.Remove(go.transform);
                    foreach (var g in all)
                    {
                        foreach (var c in g.m_components) Forget(c);
                        Forget(g);
                        s_objects.Remove(g);
                    }
                    break;
                case Transform _:
                    obj.m_dying = false;
                    Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                    break;
                case Component comp:
                    if (comp is MonoBehaviour m)
                    {
                        if (m.m_onEnabled) { m.m_onEnabled = false; Call(m, "OnDisable"); }
                        if (m.m_awoken) Call(m, "OnDestroy");
                    }
                    comp.m_gameObject?.m_components.Remove(comp);
                    Forget(comp);
                    break;
                default:
                    Forget(obj);
                    break;
            }
        }
        static void Forget(Object o)
        {
            o.m_destroyed = true;
            if (o is MonoBehaviour mb) { StopCoroutines(mb, c => true); CancelInvoke(mb, null); }
            try { o.OnDestroyInternal(); } catch (Exception e) { Debug.LogException(e); }
        }

        // ---- Instantiate
        internal static Object Clone(Object original, Transform parent, bool worldStays, Vector3? position = null, Quaternion? rotation = null)
        {
            if (Object.IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            var src = original as GameObject ?? (original as Component)?.gameObject;
            if (src == null) { var c = original.CloneAsset(); c.name = original.name + "(Clone)"; return c; }
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root;
            s_buildingAsset++;
            try
            {
                root = CloneTree(src.transform, map).gameObject;
                foreach (var kv in map.ToArray())
                    if (kv.Key is Component sc) CopyFields(sc, (Component)kv.Value, map);
                root.name = src.name + "(Clone)";
                var t = root.transform;
                if (src.transform.m_parent != null) { t.position = src.transform.position; t.rotation = src.transform.rotation; }
                if (parent != null) t.SetParent(parent, worldStays);
                if (position.HasValue) t.position = position.Value;
                if (rotation.HasValue) t.rotation = rotation.Value;
                foreach (var x in t.Walk()) x.gameObject.m_isAsset = parent != null && parent.gameObject.m_isAsset;
            }
            finally { s_buildingAsset--; }
            RefreshTree(root);
            return (Object)map[original];
        }
        static Transform CloneTree(Transform src, Dictionary<object, object> map)
        {
            var sg = src.gameObject;
            var go = new GameObject(sg.name) { layer = sg.layer, tag = sg.tag, hideFlags = sg.hideFlags };
            go.m_activeSelf = sg.m_activeSelf;
            map[sg] = go;
            if (src.GetType() != typeof(Transform)) go.transform.ReplaceWith(src.GetType());
            var t = go.transform;
            t.localPosition = src.localPosition; t.localRotation = src.localRotation; t.localScale = src.localScale;
            map[src] = t;
            foreach (var c in sg.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var n = (Component)Activator.CreateInstance(c.GetType(), true);
                n.m_gameObject = go;
                if (n is Behaviour nb) nb.SetEnabledSilently(((Behaviour)c).enabled);
                go.m_components.Add(n);
                map[c] = n;
            }
            foreach (var child in src.m_children)
            {
                var ct = CloneTree(child, map);
                ct.m_parent = t;
                t.m_children.Add(ct);
            }
            return t;
        }
        static readonly HashSet<Type> s_coreTypes = new HashSet<Type> { typeof(Object), typeof(Component), typeof(Behaviour), typeof(MonoBehaviour), typeof(Transform) };
        internal static void CopyFields(object src, object dst, Dictionary<object, object> map, int depth = 0)
        {
            for (var t = dst.GetType(); t != null && !s_coreTypes.Contains(t); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsNotSerialized || typeof(Delegate).IsAssignableFrom(f.FieldType)) continue;
                    if (!engine && ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || f.IsInitOnly)) continue;
                    var v = CloneValue(f.GetValue(src), map, depth, engine, out bool ok);
                    if (ok) f.SetValue(dst, v);
                }
            }
        }
        static object CloneValue(object v, Dictionary<object, object> map, int depth, bool engine, out bool ok)
        {
            ok = true;
            switch (v)
            {
                // A null field of a serializable class type stays null in the copy, while Unity's
                // serializer gives the clone a new default instance of that class.
                case null: return null;
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case string _: return v;
                case Array a:
                    var na = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                    for (int i = 0; i < a.Length; i++) na.SetValue(CloneValue(a.GetValue(i), map, depth + 1, engine, out _), i);
                    return na;
            }
            var type = v.GetType();
            if (type.IsValueType) return v;
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                var nl = (IList)Activator.CreateInstance(type);
                foreach (var e in (IList)v) nl.Add(CloneValue(e, map, depth + 1, engine, out _));
                return nl;
            }
            if (engine && type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>)) return Activator.CreateInstance(type, v);
            // Nested plain objects are copied only while depth is below 7, while Unity's
            // serializer goes down to its limit of 10 levels.
            if (type.IsSerializable && depth < 7 && type.GetConstructor(Type.EmptyTypes) != null && !(v is IEnumerable))
            {
                var n = Activator.CreateInstance(type, true);
                CopyFields(v, n, map, depth + 1);
                return n;
            }
            ok = engine;
            return v;
        }
    }
}
