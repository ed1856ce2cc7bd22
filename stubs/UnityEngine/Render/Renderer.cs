// Stand-in for UnityEngine's Renderer family and MeshFilter (engine not available): values are kept; the
// world bounds are computed from the object's transform and mesh; `material` makes an instance copy once.
using System;
using System.Collections.Generic;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }
    public enum LineAlignment { View = 0, TransformZ = 1 }

    public partial class Renderer : Component
    {
        Material[] m_materials = new Material[0];
        bool[] m_instanced = new bool[0];
        MaterialPropertyBlock m_block;

        public bool enabled { get; set; } = true;
        public bool isVisible => enabled && gameObject != null && gameObject.activeInHierarchy;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
        public bool receiveShadows { get; set; } = true;
        public bool castShadows { get => shadowCastingMode != ShadowCastingMode.Off; set => shadowCastingMode = value ? ShadowCastingMode.On : ShadowCastingMode.Off; }
        public int lightmapIndex { get; set; } = -1;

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

        public void GetPropertyBlock(MaterialPropertyBlock dest) { dest.Clear(); if (m_block != null) dest.CopyFrom(m_block); }
        public void SetPropertyBlock(MaterialPropertyBlock block)
        {
            if (block == null) { m_block = null; return; }
            m_block = new MaterialPropertyBlock(); m_block.CopyFrom(block);
        }
        public bool HasPropertyBlock() => m_block != null && !m_block.isEmpty;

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

    public enum ParticleSystemRenderMode { Billboard = 0, Stretch = 1, HorizontalBillboard = 2, VerticalBillboard = 3, Mesh = 4, None = 5 }
    public class ParticleSystemRenderer : Renderer
    {
        public ParticleSystemRenderMode renderMode { get; set; }
        public Mesh mesh { get; set; }
        public Material trailMaterial { get; set; }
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
        public void SetPositions(Vector3[] positions) { m_positions.Clear(); m_positions.AddRange(positions); }
        public int GetPositions(Vector3[] positions)
        {
            int n = Math.Min(positions.Length, m_positions.Count);
            m_positions.CopyTo(0, positions, 0, n);
            return n;
        }
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public float widthMultiplier { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool useWorldSpace { get; set; } = true;
        public bool loop { get; set; }
    }

    public class TrailRenderer : Renderer
    {
        public float time { get; set; } = 5f;
        public float startWidth { get; set; } = 1f;
        public float endWidth { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public Color endColor { get; set; } = Color.white;
        public bool emitting { get; set; } = true;
        public void Clear() { }
    }

    public class MeshFilter : Component
    {
        Mesh m_mesh; bool m_instanced;
        public Mesh sharedMesh { get => m_mesh; set { m_mesh = value; m_instanced = false; } }
        // the first read gives this filter its own copy of the shared mesh, as Unity does
        public Mesh mesh
        {
            get
            {
                if (m_mesh == null) { m_mesh = new Mesh(); m_instanced = true; }
                else if (!m_instanced) { var c = new Mesh { name = m_mesh.name + " Instance" }; c.CopyFrom(m_mesh); m_mesh = c; m_instanced = true; }
                return m_mesh;
            }
            set { m_mesh = value; m_instanced = true; }
        }
    }
}
