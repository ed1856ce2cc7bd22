// Stand-in for UnityEngine's Mesh, CombineInstance and BoneWeight (engine not available): vertex data is
// kept (arrays are copied in and out, as Unity does); bounds and CombineMeshes are computed for real.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum MeshTopology { }

    public struct BoneWeight
    {
    }

    public struct CombineInstance
    {
        public Mesh mesh { get; set; }
        public int subMeshIndex { get; set; }
        public Matrix4x4 transform { get; set; }
    }

    public sealed class Mesh : Object
    {
        Vector3[] m_vertices = new Vector3[0], m_normals = new Vector3[0];
        Vector4[] m_tangents = new Vector4[0];
        Vector2[] m_uv = new Vector2[0], m_uv2 = new Vector2[0];
        Color[] m_colors = new Color[0];
        BoneWeight[] m_boneWeights = new BoneWeight[0];
        Matrix4x4[] m_bindposes = new Matrix4x4[0];
        List<int[]> m_subMeshes = new List<int[]> { new int[0] };

        public Mesh() { }
        public Bounds bounds { get; set; }
        public int vertexCount => m_vertices.Length;
        public Vector3[] vertices { get => Copy(m_vertices); set { m_vertices = Copy(value); RecalculateBounds(); } }
        public int subMeshCount
        {
            get => m_subMeshes.Count;
            set { while (m_subMeshes.Count < value) m_subMeshes.Add(new int[0]); if (value >= 1 && m_subMeshes.Count > value) m_subMeshes.RemoveRange(value, m_subMeshes.Count - value); }
        }

        static T[] Copy<T>(T[] a) => a == null ? new T[0] : (T[])a.Clone();

        public void Clear() => Clear(true);
        /// <summary>
        /// keepVertexLayout is ignored here, and both overloads clear the same arrays; in Unity,
        /// passing false also resets the vertex attribute layout.
        /// </summary>
        public void Clear(bool keepVertexLayout)
        {
            m_vertices = new Vector3[0]; m_normals = new Vector3[0]; m_tangents = new Vector4[0]; m_uv = new Vector2[0]; m_uv2 = new Vector2[0];
            m_colors = new Color[0]; m_boneWeights = new BoneWeight[0]; m_subMeshes = new List<int[]> { new int[0] };
            bounds = default;
        }
        public void RecalculateBounds()
        {
            if (m_vertices.Length == 0) { bounds = default; return; }
            Vector3 min = m_vertices[0], max = m_vertices[0];
            foreach (var v in m_vertices) { min = Vector3.Min(min, v); max = Vector3.Max(max, v); }
            var b = new Bounds(); b.SetMinMax(min, max); bounds = b;
        }

        internal void CopyFrom(Mesh o)
        {
            m_vertices = Copy(o.m_vertices); m_normals = Copy(o.m_normals); m_tangents = Copy(o.m_tangents);
            m_uv = Copy(o.m_uv); m_uv2 = Copy(o.m_uv2); m_colors = Copy(o.m_colors);
            m_boneWeights = Copy(o.m_boneWeights); m_bindposes = Copy(o.m_bindposes);
            m_subMeshes = o.m_subMeshes.ConvertAll(Copy);
            bounds = o.bounds;
        }
        internal override Object CloneAsset() { var c = (Mesh)base.CloneAsset(); c.CopyFrom(this); return c; }

        /// <summary>
        /// hasLightmapData is ignored here, whereas Unity then maps each input's second UV set
        /// through that instance's lightmap scale and offset.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes, bool useMatrices, bool hasLightmapData = false)
        {
            var verts = new List<Vector3>(); var norms = new List<Vector3>(); var uvs = new List<Vector2>(); var uv2s = new List<Vector2>();
            var cols = new List<Color>(); var weights = new List<BoneWeight>(); var subs = new List<int[]>(); var merged = new List<int>();
            bool anyNormals = false, anyUv = false, anyUv2 = false, anyColors = false, anyWeights = false;
            foreach (var ci in combine) if (ci.mesh != null)
            {
                anyNormals |= ci.mesh.m_normals.Length > 0; anyUv |= ci.mesh.m_uv.Length > 0; anyUv2 |= ci.mesh.m_uv2.Length > 0;
                anyColors |= ci.mesh.m_colors.Length > 0; anyWeights |= ci.mesh.m_boneWeights.Length > 0;
            }
            foreach (var ci in combine)
            {
                Mesh m = ci.mesh;
                if (m == null) continue;
                int offset = verts.Count, n = m.m_vertices.Length;
                Matrix4x4 t = useMatrices ? ci.transform : Matrix4x4.identity;
                for (int i = 0; i < n; i++)
                {
                    verts.Add(t.MultiplyPoint3x4(m.m_vertices[i]));
                    if (anyNormals) norms.Add(i < m.m_normals.Length ? t.MultiplyVector(m.m_normals[i]).normalized : Vector3.zero);
                    if (anyUv) uvs.Add(i < m.m_uv.Length ? m.m_uv[i] : Vector2.zero);
                    if (anyUv2) uv2s.Add(i < m.m_uv2.Length ? m.m_uv2[i] : Vector2.zero);
                    if (anyColors) cols.Add(i < m.m_colors.Length ? m.m_colors[i] : Color.white);
                    if (anyWeights) weights.Add(i < m.m_boneWeights.Length ? m.m_boneWeights[i] : default);
                }
                int[] src = ci.subMeshIndex < m.m_subMeshes.Count ? m.m_subMeshes[ci.subMeshIndex] : new int[0];
                int[] tri = Array.ConvertAll(src, i => i + offset);
                if (mergeSubMeshes) merged.AddRange(tri); else subs.Add(tri);
            }
            // Tangents are not combined: Clear empties them and this method never gathers them,
            // whereas Unity's CombineMeshes carries tangents over.
            Clear();
            m_vertices = verts.ToArray(); m_normals = norms.ToArray(); m_uv = uvs.ToArray(); m_uv2 = uv2s.ToArray();
            m_colors = cols.ToArray(); m_boneWeights = weights.ToArray();
            m_subMeshes = mergeSubMeshes ? new List<int[]> { merged.ToArray() } : subs.Count > 0 ? subs : new List<int[]> { new int[0] };
            RecalculateBounds();
        }
    }
}
