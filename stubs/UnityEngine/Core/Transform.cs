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
        public bool IsChildOf(Transform p) { for (var t = this; t != null; t = t.m_parent) if (t == p) return true; return false; }
        public void DetachChildren() { foreach (var c in m_children.ToArray()) c.SetParent(null, true); }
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
        public Transform FindChild(string path) => Find(path);
        public int GetSiblingIndex() => m_parent == null ? 0 : m_parent.m_children.IndexOf(this);
        public void SetSiblingIndex(int index)
        {
            if (m_parent == null) return;
            var l = m_parent.m_children;
            l.Remove(this);
            l.Insert(Math.Max(0, Math.Min(index, l.Count)), this);
        }
        public void SetAsFirstSibling() => SetSiblingIndex(0);
        public void SetAsLastSibling() => SetSiblingIndex(int.MaxValue);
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
        public Vector3 localEulerAngles { get => m_localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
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
        public void SetPositionAndRotation(Vector3 position, Quaternion rotation) { this.position = position; this.rotation = rotation; }
        public void GetPositionAndRotation(out Vector3 position, out Quaternion rotation) { position = this.position; rotation = this.rotation; }

        public Vector3 right { get => rotation * new Vector3(1, 0, 0); set => rotation = Quaternion.FromToRotation(new Vector3(1, 0, 0), value); }
        public Vector3 up { get => rotation * new Vector3(0, 1, 0); set => rotation = Quaternion.FromToRotation(new Vector3(0, 1, 0), value); }
        public Vector3 forward { get => rotation * new Vector3(0, 0, 1); set => rotation = Quaternion.LookRotation(value); }

        public Vector3 TransformPoint(Vector3 p) => localToWorldMatrix.MultiplyPoint3x4(p);
        public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
        public Vector3 InverseTransformPoint(Vector3 p) => worldToLocalMatrix.MultiplyPoint3x4(p);
        public Vector3 InverseTransformPoint(float x, float y, float z) => InverseTransformPoint(new Vector3(x, y, z));
        public Vector3 TransformDirection(Vector3 d) => rotation * d;
        public Vector3 TransformDirection(float x, float y, float z) => TransformDirection(new Vector3(x, y, z));
        public Vector3 InverseTransformDirection(Vector3 d) => Quaternion.Inverse(rotation) * d;
        public Vector3 InverseTransformDirection(float x, float y, float z) => InverseTransformDirection(new Vector3(x, y, z));
        public Vector3 TransformVector(Vector3 v) => localToWorldMatrix.MultiplyVector(v);
        public Vector3 InverseTransformVector(Vector3 v) => worldToLocalMatrix.MultiplyVector(v);

        public void Translate(Vector3 t) => Translate(t, Space.Self);
        public void Translate(Vector3 t, Space relativeTo) => position += relativeTo == Space.World ? t : TransformDirection(t);
        public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z), Space.Self);
        public void Translate(float x, float y, float z, Space relativeTo) => Translate(new Vector3(x, y, z), relativeTo);
        public void Translate(Vector3 t, Transform relativeTo) => position += relativeTo == null ? t : relativeTo.TransformDirection(t);
        public void Rotate(Vector3 eulers) => Rotate(eulers, Space.Self);
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            var q = Quaternion.Euler(eulers);
            if (relativeTo == Space.Self) localRotation = m_localRotation * q; else rotation = q * rotation;
        }
        public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z), Space.Self);
        public void Rotate(float x, float y, float z, Space relativeTo) => Rotate(new Vector3(x, y, z), relativeTo);
        public void Rotate(Vector3 axis, float angle) => Rotate(axis, angle, Space.Self);
        public void Rotate(Vector3 axis, float angle, Space relativeTo)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            if (relativeTo == Space.Self) localRotation = m_localRotation * q; else rotation = q * rotation;
        }
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            var q = Quaternion.AngleAxis(angle, axis);
            position = point + q * (position - point);
            rotation = q * rotation;
        }
        public void LookAt(Transform target) => LookAt(target.position, new Vector3(0, 1, 0));
        public void LookAt(Transform target, Vector3 worldUp) => LookAt(target.position, worldUp);
        public void LookAt(Vector3 worldPosition) => LookAt(worldPosition, new Vector3(0, 1, 0));
        public void LookAt(Vector3 worldPosition, Vector3 worldUp)
        {
            var f = worldPosition - position;
            if (f.sqrMagnitude > 1e-12f) rotation = Quaternion.LookRotation(f, worldUp);
        }
    }
}
