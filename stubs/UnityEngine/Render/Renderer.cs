// Stand-in for UnityEngine's Renderer family and MeshFilter (engine not available): values are kept; the
// world bounds are computed from the object's transform and mesh; `material` makes an instance copy once.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum SkinQuality { Auto }

    public partial class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        bool[] m_instanced = new bool[0];

        public int sortingOrder { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;
        public bool castShadows { get => shadowCastingMode != ShadowCastingMode.Off; set => shadowCastingMode = value ? ShadowCastingMode.On : ShadowCastingMode.Off; }

        public Material[] sharedMaterials
        {
            get => (Material[])m_materials.Clone();
            set { m_materials = value == null ? new Material[0] : (Material[])value.Clone(); m_instanced = new bool[m_materials.Length]; }
        }
        public Material sharedMaterial
        {
            get => m_materials.Length > 0 ? m_materials[0] : null;
            set { if (m_materials.Length == 0) sharedMaterials = new[] { value }; else { m_materials[0] = value; m_instanced[0] = false; } }
        }
        // the first read gives this renderer its own copy of the shared material, as Unity does
        Material Instance(int i)
        {
            if (!m_instanced[i] && m_materials[i] != null)
            {
                m_materials[i] = new Material(m_materials[i]) { name = m_materials[i].name + " (Instance)" };
                m_instanced[i] = true;
            }
            return m_materials[i];
        }
        public Material material
        {
            get => m_materials.Length > 0 ? Instance(0) : null;
            set { sharedMaterial = value; if (m_instanced.Length > 0) m_instanced[0] = true; }
        }
        public Material[] materials
        {
            get { for (int i = 0; i < m_materials.Length; i++) Instance(i); return (Material[])m_materials.Clone(); }
            set { sharedMaterials = value; for (int i = 0; i < m_instanced.Length; i++) m_instanced[i] = true; }
        }

        // world-space box: the mesh bounds carried through the transform, else a unit cube scaled by lossyScale
        public Bounds bounds => WorldBounds();
        internal virtual Bounds WorldBounds()
        {
            Transform t = transform;
            if (t == null) return default;
            Mesh mesh = GetComponent<MeshFilter>()?.sharedMesh;
            return mesh == null ? new Bounds(t.position, t.lossyScale) : TransformBounds(mesh.bounds, t.localToWorldMatrix);
        }
        internal static Bounds TransformBounds(Bounds b, Matrix4x4 m)
        {
            Vector3 c = m.MultiplyPoint3x4(b.center), e = b.extents;
            Vector3 x = m.MultiplyVector(new Vector3(e.x, 0f, 0f)), y = m.MultiplyVector(new Vector3(0f, e.y, 0f)), z = m.MultiplyVector(new Vector3(0f, 0f, e.z));
            Vector3 ext = new Vector3(Math.Abs(x.x) + Math.Abs(y.x) + Math.Abs(z.x), Math.Abs(x.y) + Math.Abs(y.y) + Math.Abs(z.y), Math.Abs(x.z) + Math.Abs(y.z) + Math.Abs(z.z));
            return new Bounds(c, ext * 2f);
        }
    }

    public class MeshRenderer : Renderer { }

    public class SkinnedMeshRenderer : Renderer
    {
        public Mesh sharedMesh { get; set; }
        public Transform[] bones { get; set; } = new Transform[0];
        public Transform rootBone { get; set; }
        public SkinQuality quality { get; set; }
        public bool updateWhenOffscreen { get; set; }
        Bounds? m_localBounds;
        public Bounds localBounds { get => m_localBounds ?? (sharedMesh != null ? sharedMesh.bounds : default); set => m_localBounds = value; }
        internal override Bounds WorldBounds()
        {
            Transform t = rootBone != null ? rootBone : transform;
            return t == null ? default : TransformBounds(localBounds, t.localToWorldMatrix);
        }
        // no skinning is simulated: the baked mesh is the bind-pose mesh
        public void BakeMesh(Mesh mesh)
        {
            mesh.Clear();
            if (sharedMesh != null) mesh.CopyFrom(sharedMesh);
        }
    }

    /// <summary>
    /// Empty in this stub, unlike Unity's ParticleSystemRenderer, which has members of its own such
    /// as its render mode, so only the Renderer base members are here.
    /// </summary>
    public class ParticleSystemRenderer : Renderer
    {
    }

    public class LineRenderer : Renderer
    {
        readonly List<Vector3> m_positions = new List<Vector3>();
        public int positionCount
        {
            get => m_positions.Count;
            set { while (m_positions.Count < value) m_positions.Add(Vector3.zero); if (value >= 0 && m_positions.Count > value) m_positions.RemoveRange(value, m_positions.Count - value); }
        }
        public void SetPosition(int index, Vector3 position) => m_positions[index] = position;
        public Vector3 GetPosition(int index) => m_positions[index];
        /// <summary>
        /// Replaces the whole list, so positionCount becomes the array's length, whereas Unity's
        /// SetPositions writes only up to the current positionCount.
        /// </summary>
        public void SetPositions(Vector3[] positions) { m_positions.Clear(); m_positions.AddRange(positions); }
        public int GetPositions(Vector3[] positions)
        {
            int n = Math.Min(positions.Length, m_positions.Count);
            m_positions.CopyTo(0, positions, 0, n);
            return n;
        }
    }

    public class TrailRenderer : Renderer
    {
    }

    public class MeshFilter : Component
    {
        Mesh m_mesh; bool m_instanced;
        /// <summary>
        /// This stub has no mesh property, so the copy described below never happens, unlike
        /// Unity's MeshFilter, whose mesh getter makes that copy.
        /// </summary>
        public Mesh sharedMesh { get => m_mesh; set { m_mesh = value; m_instanced = false; } }
        // the first read gives this filter its own copy of the shared mesh, as Unity does
    }
}
