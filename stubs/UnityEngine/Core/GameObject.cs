// Stand-in for UnityEngine's GameObject (engine not available): a named node with a Transform and a
// list of components, active state, layer and tag; AddComponent/GetComponent(s) by type, interface or
// name; GameObject.Find by name or path among active scene objects; SendMessage/BroadcastMessage.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_activeSelf = true, m_dontDestroy, m_isAsset;
        string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            m_isAsset = Engine.s_buildingAsset > 0;
            m_transform = new Transform { m_gameObject = this };
            m_components.Add(m_transform);
            Engine.s_objects.Add(this);
            foreach (var t in components) AddComponent(t);
        }

        public Transform transform => m_transform;
        /// <summary>
        /// Accepts any integer in this stub; Unity rejects a layer outside 0 to 31 and logs an
        /// error.
        /// </summary>
        public int layer { get; set; }
        public string tag { get => m_tag; set => m_tag = value ?? "Untagged"; }
        /// <summary>
        /// This stub compares plain strings, so an undefined tag just gives false. Unity logs an
        /// error for a tag that is not defined.
        /// </summary>
        public bool CompareTag(string tag) => m_tag == tag;
        public bool activeSelf => m_activeSelf;
        public bool activeInHierarchy => !m_destroyed && m_activeSelf && (m_transform.m_parent == null || m_transform.m_parent.m_gameObject.activeInHierarchy);
        /// <summary>Part of the running scene (not an asset/prefab template) and active.</summary>
        internal bool Live => activeInHierarchy && !m_isAsset;

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            m_activeSelf = value;
            Engine.RefreshTree(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            { Debug.LogError("AddComponent: invalid type " + type); return null; }
            if (typeof(Transform).IsAssignableFrom(type))
                return type.IsInstanceOfType(m_transform) ? m_transform : m_transform.ReplaceWith(type);
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (var req in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
                    if (req != null && GetComponent(req) == null && !req.IsAbstract) AddComponent(req);
            // This stub does not check DisallowMultipleComponent, so a second instance of such a
            // type is still added. Unity refuses it and returns null.
            var c = (Component)Activator.CreateInstance(type, true);
            c.m_gameObject = this;
            m_components.Add(c);
            if (c is Behaviour b) Engine.Refresh(b);
            return c;
        }

        public T GetComponent<T>() { foreach (var c in m_components) if (c is T t && !c.m_destroyed) return t; return default; }
        public Component GetComponent(Type type) { foreach (var c in m_components) if (type.IsInstanceOfType(c) && !c.m_destroyed) return c; return null; }
        public Component GetComponent(string type) => m_components.FirstOrDefault(c => !c.m_destroyed && (c.GetType().Name == type || c.GetType().FullName == type));
        public T[] GetComponents<T>() => m_components.Where(c => !c.m_destroyed).OfType<T>().ToArray();
        public Component[] GetComponents(Type type) => m_components.Where(c => !c.m_destroyed && type.IsInstanceOfType(c)).ToArray();

        IEnumerable<Component> InChildren(bool includeInactive) =>
            m_transform.Walk().Where(t => includeInactive || t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.m_components).Where(c => !c.m_destroyed);
        IEnumerable<Component> InParents(bool includeInactive)
        {
            for (var t = m_transform; t != null; t = t.m_parent)
                if (includeInactive || t.gameObject.activeInHierarchy)
                    foreach (var c in t.gameObject.m_components) if (!c.m_destroyed) yield return c;
        }
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => InChildren(includeInactive).OfType<T>().FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive) => InChildren(includeInactive).OfType<T>().ToArray();
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) => InChildren(includeInactive).Where(type.IsInstanceOfType).ToArray();
        public T[] GetComponentsInParent<T>() => GetComponentsInParent<T>(false);
        public T[] GetComponentsInParent<T>(bool includeInactive) => InParents(includeInactive).OfType<T>().ToArray();

        public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
        public void SendMessage(string methodName, object value, SendMessageOptions options) => Engine.Send(new[] { this }, methodName, value, options);

        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            var parts = name.Split('/');
            bool rooted = name[0] == '/';
            foreach (var go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                var t = go.transform;
                int i = parts.Length - 1;
                for (; i >= (rooted ? 1 : 0) && t != null && t.name == parts[i]; i--) t = t.m_parent;
                if (i < (rooted ? 1 : 0) && (!rooted || t == null)) return go;
            }
            return null;
        }
    }
}
