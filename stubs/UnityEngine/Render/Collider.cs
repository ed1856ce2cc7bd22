// Stand-in for UnityEngine's colliders (engine not available): shapes are kept and their world bounds computed;
// a ray hits those bounds (see Physics); no physics is simulated.
using System;

namespace UnityEngine
{
    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }
        public virtual Bounds bounds => transform == null ? default : new Bounds(transform.position, Vector3.zero);
        internal Bounds World(Bounds local) => transform == null ? local : Renderer.TransformBounds(local, transform.localToWorldMatrix);
        // slab test against the world bounds; a ray starting inside the collider does not hit it
        public bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = default;
            Bounds b = bounds;
            float near = 0f, far = maxDistance;
            int axis = -1;
            for (int i = 0; i < 3; i++)
            {
                float o = ray.origin[i], d = ray.direction[i];
                if (d == 0f) { if (o < b.min[i] || o > b.max[i]) return false; continue; }
                float t0 = (b.min[i] - o) / d, t1 = (b.max[i] - o) / d;
                if (t0 > t1) (t0, t1) = (t1, t0);
                if (t0 > near) { near = t0; axis = i; }
                far = Math.Min(far, t1);
                if (near > far) return false;
            }
            if (axis < 0) return false;
            Vector3 normal = Vector3.zero;
            normal[axis] = -Math.Sign(ray.direction[axis]);
            hitInfo = new RaycastHit { point = ray.GetPoint(near), normal = normal, distance = near, collider = this };
            return true;
        }
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        public override Bounds bounds => World(new Bounds(center, size));
    }
}
