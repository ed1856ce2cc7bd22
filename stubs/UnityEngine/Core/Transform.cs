// Stand-in for UnityEngine's Transform (engine not available): parent/children hierarchy, Find by path,
// sibling order, local position/rotation/scale and the world values and matrices computed from them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World, Self }

    public partial class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        Vector3 m_localPosition = new Vector3(0, 0, 0), m_localScale = new Vector3(1, 1, 1);
        Quaternion m_localRotation = new Quaternion(0, 0, 0, 1);

        internal Transform() { }
        public bool hasChanged { get; set; }

        // ---- hierarchy
        public Transform parent { get => m_parent; set => SetParent(value, true); }
        public void SetParent(Transform p) => SetParent(p, true);
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_parent) return;
            for (var t = p; t != null; t = t.m_parent)
                if (t == this) { Debug.LogError("SetParent: cannot parent " + name + " under its own child"); return; }
            Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
            m_parent?.m_children.Remove(this);
            m_parent = p;
            p?.m_children.Add(this);
            if (worldPositionStays)
            {
                position = pos; rotation = rot;
                var ps = p == null ? new Vector3(1, 1, 1) : p.lossyScale;
                m_localScale = new Vector3(Div(scale.x, ps.x), Div(scale.y, ps.y), Div(scale.z, ps.z));
            }
            hasChanged = true;
            Engine.RefreshTree(gameObject);
        }
        static float Div(float a, float b) => b == 0 ? a : a / b;
        public Transform root { get { var t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount => m_children.Count;
        public Transform GetChild(int index) => m_children[index];
        public IEnumerator GetEnumerator() => m_children.ToArray().GetEnumerator();
        public Transform Find(string path)
        {
            var t = this;
            foreach (var part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                t = t.m_children.Find(c => c.name == part);
                if (t == null) return null;
            }
            return t;
        }
        /// <summary>This transform and all descendants, depth first.</summary>
        internal IEnumerable<Transform> Walk()
        {
            yield return this;
            foreach (var c in m_children.ToArray())
                foreach (var d in c.Walk()) yield return d;
        }
        /// <summary>Swaps this Transform for a subclass (AddComponent&lt;RectTransform&gt;).</summary>
        internal Transform ReplaceWith(Type type)
        {
            var n = (Transform)Activator.CreateInstance(type, true);
            var go = gameObject;
            n.m_gameObject = go; n.m_parent = m_parent;
            n.m_localPosition = m_localPosition; n.m_localRotation = m_localRotation; n.m_localScale = m_localScale;
            n.m_children.AddRange(m_children);
            foreach (var c in m_children) c.m_parent = n;
            if (m_parent != null) m_parent.m_children[m_parent.m_children.IndexOf(this)] = n;
            go.m_components[go.m_components.IndexOf(this)] = n;
            go.m_transform = n;
            m_destroyed = true;
            return n;
        }

        // ---- local and world values
        public Vector3 localPosition { get => m_localPosition; set { m_localPosition = value; hasChanged = true; } }
        public Quaternion localRotation { get => m_localRotation; set { m_localRotation = value; hasChanged = true; } }
        public Vector3 localScale { get => m_localScale; set { m_localScale = value; hasChanged = true; } }
        public Vector3 position
        {
            get => m_parent == null ? m_localPosition : m_parent.localToWorldMatrix.MultiplyPoint3x4(m_localPosition);
            set => localPosition = m_parent == null ? value : m_parent.worldToLocalMatrix.MultiplyPoint3x4(value);
        }
        public Quaternion rotation
        {
            get => m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation;
            set => localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value;
        }
        public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
        /// <summary>
        /// Multiplies local scales axis by axis and ignores rotation; Unity derives it from the
        /// world matrix, so under a rotated, non-uniformly scaled parent the values, and the local
        /// scale SetParent computes from them, can differ.
        /// </summary>
        public Vector3 lossyScale => m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale);
        public Matrix4x4 localToWorldMatrix
        {
            get
            {
                var m = Matrix4x4.TRS(m_localPosition, m_localRotation, m_localScale);
                return m_parent == null ? m : m_parent.localToWorldMatrix * m;
            }
        }
        public Matrix4x4 worldToLocalMatrix => localToWorldMatrix.inverse;

        public Vector3 TransformPoint(Vector3 p) => localToWorldMatrix.MultiplyPoint3x4(p);
        public Vector3 InverseTransformPoint(Vector3 p) => worldToLocalMatrix.MultiplyPoint3x4(p);
        public Vector3 TransformDirection(Vector3 d) => rotation * d;

        public void Translate(Vector3 t) => Translate(t, Space.Self);
        public void Translate(Vector3 t, Space relativeTo) => position += relativeTo == Space.World ? t : TransformDirection(t);
    }
}
