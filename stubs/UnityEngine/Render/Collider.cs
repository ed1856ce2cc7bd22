// Stand-in for UnityEngine's colliders (engine not available): shapes are kept and their world bounds computed;
// no physics is simulated (see Physics).
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds => transform == null ? default : new Bounds(transform.position, Vector3.zero);
        internal Bounds World(Bounds local) => transform == null ? local : Renderer.TransformBounds(local, transform.localToWorldMatrix);
        public Vector3 ClosestPointOnBounds(Vector3 position) => bounds.ClosestPoint(position);
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) { hitInfo = default; return false; }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds => World(new Bounds(center, size));
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public override Bounds bounds => World(new Bounds(center, Vector3.one * (radius * 2f)));
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;
        public override Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.one * (radius * 2f);
                s[direction] = Math.Max(height, radius * 2f);
                return World(new Bounds(center, s));
            }
        }
    }

    public class MeshCollider : Collider
    {
        public Mesh sharedMesh { get; set; }
        public bool convex { get; set; }
        public override Bounds bounds => sharedMesh == null ? base.bounds : World(sharedMesh.bounds);
    }
}
