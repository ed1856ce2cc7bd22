// Stand-in for UnityEngine's Object (engine not available): instance ids, names, hide flags, Unity's
// null semantics (a destroyed object == null and is false), Destroy/DestroyImmediate/DontDestroyOnLoad,
// Instantiate (deep copy, see Engine.Clone) and FindObject(s)OfType over the live scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Unity also names None, HideInInspector, DontSaveInEditor, DontSaveInBuild and
    /// DontUnloadUnusedAsset; the last three together make up DontSave.
    /// </summary>
    [Flags]
    public enum HideFlags { HideInHierarchy = 1, NotEditable = 8, DontSave = 52, HideAndDontSave = 61 }

    public partial class Object
    {
        static int s_nextId;
        internal int m_id = System.Threading.Interlocked.Increment(ref s_nextId);
        internal bool m_destroyed, m_dying;
        string m_name = "";

        public string name { get => GetName(); set => SetName(value); }
        internal virtual string GetName() => m_name;
        internal virtual void SetName(string value) => m_name = value ?? "";
        public HideFlags hideFlags { get; set; }
        public int GetInstanceID() => m_id;
        public override int GetHashCode() => m_id;
        public override bool Equals(object other) => other is Object o ? this == o : other == null && IsNull(this);
        public override string ToString() => name + " (" + GetType().FullName + ")";

        internal static bool IsNull(Object o) => (object)o == null || o.m_destroyed;
        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            return an || bn ? an && bn : ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !IsNull(o);

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Engine.DestroyLater(obj, t); }
        public static void DestroyImmediate(Object obj) => DestroyImmediate(obj, false);
        /// <summary>
        /// allowDestroyingAssets is ignored here; Unity refuses to destroy a persistent asset
        /// unless it is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { if (!IsNull(obj)) Engine.DestroyNow(obj); }
        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.m_dontDestroy = true;
        }

        public static Object Instantiate(Object original, Transform parent) => Engine.Clone(original, parent, false);
        public static T Instantiate<T>(T original) where T : Object => (T)Engine.Clone(original, null, false);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Engine.Clone(original, parent, false);

        /// <summary>A copy for objects that are not part of a scene tree (materials, text assets...).</summary>
        internal virtual Object CloneAsset()
        {
            var c = (Object)MemberwiseClone();
            c.m_id = System.Threading.Interlocked.Increment(ref s_nextId);
            Engine.CopyFields(this, c, new Dictionary<object, object>());
            return c;
        }
        /// <summary>An instance made without running constructors (types with no usable constructor).</summary>
        internal static Object Uninitialized(Type t)
        {
            var o = (Object)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
            o.m_id = System.Threading.Interlocked.Increment(ref s_nextId);
            o.m_name = "";
            return o;
        }
        /// <summary>Called once when the object is destroyed (after the messages).</summary>
        internal virtual void OnDestroyInternal() { }

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType(typeof(T)).Cast<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (var go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) list.Add(go);
                foreach (var c in go.m_components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) list.Add(c);
            }
            return list.ToArray();
        }
    }
}
