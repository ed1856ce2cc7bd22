// Stand-in for UnityEngine's Physics, PhysicsScene, ModifiableContactPair and GeometryUtility (engine not
// available): no bodies are simulated; a ray hits the world bounds of each enabled collider on its layers
// (exact for unrotated boxes, see Collider.Raycast); the frustum maths is real.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        public const int DefaultRaycastLayers = -5;
        public static bool queriesHitTriggers { get; set; } = true;

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);
        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = RaycastAll(ray, maxDistance, layerMask).OrderBy(h => h.distance).FirstOrDefault();
            return hitInfo.collider != null;
        }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => Hits(ray, maxDistance, layerMask).ToArray();

        static IEnumerable<RaycastHit> Hits(Ray ray, float maxDistance, int layerMask)
        {
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
                if (c.enabled && (queriesHitTriggers || !c.isTrigger) && (layerMask & (1 << c.gameObject.layer)) != 0 && c.Raycast(ray, out RaycastHit hit, maxDistance))
                    yield return hit;
        }
    }

    // the scene a physics query runs in (DelegateFactory names Action<PhysicsScene, NativeArray<ModifiableContactPair>>)
    public struct PhysicsScene : IEquatable<PhysicsScene>
    {
        int m_Handle;
        public bool Equals(PhysicsScene o) => m_Handle == o.m_Handle;
        public override bool Equals(object o) => o is PhysicsScene s && Equals(s);
        public override int GetHashCode() => m_Handle;
    }

    // one contact pair handed to a contact-modification callback (never raised: nothing collides)
    public struct ModifiableContactPair
    {
    }

    public static class GeometryUtility
    {
        public static Plane[] CalculateFrustumPlanes(Camera camera) => CalculateFrustumPlanes(camera.projectionMatrix * camera.worldToCameraMatrix);
        public static Plane[] CalculateFrustumPlanes(Matrix4x4 worldToProjectionMatrix)
        {
            var planes = new Plane[6];
            CalculateFrustumPlanes(worldToProjectionMatrix, planes);
            return planes;
        }
        // left, right, bottom, top, near, far; normals point into the frustum
        public static void CalculateFrustumPlanes(Matrix4x4 m, Plane[] planes)
        {
            Vector4 r3 = m.GetRow(3);
            for (int i = 0; i < 6; i++)
            {
                Vector4 r = m.GetRow(i / 2), p = i % 2 == 0 ? r3 + r : r3 - r;
                Vector3 n = p;
                float len = n.magnitude;
                planes[i] = new Plane { normal = n / len, distance = p.w / len };
            }
        }
        public static bool TestPlanesAABB(Plane[] planes, Bounds bounds)
        {
            Vector3 c = bounds.center, e = bounds.extents;
            foreach (Plane p in planes)
            {
                Vector3 n = p.normal;
                float r = e.x * Math.Abs(n.x) + e.y * Math.Abs(n.y) + e.z * Math.Abs(n.z);
                if (p.GetDistanceToPoint(c) + r < 0f) return false;
            }
            return true;
        }
    }
}
