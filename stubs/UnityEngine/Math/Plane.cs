// Stand-in for UnityEngine's Plane, Ray and RaycastHit (engine not available): geometry value types with real
// arithmetic; RaycastHit is only filled by a physics query (none is simulated here).
using System;

namespace UnityEngine
{
    public struct Plane
    {
        Vector3 m_Normal; float m_Distance;
        public Plane(Vector3 inNormal, Vector3 inPoint) { m_Normal = inNormal.normalized; m_Distance = -Vector3.Dot(m_Normal, inPoint); }
        public Plane(Vector3 inNormal, float d) { m_Normal = inNormal.normalized; m_Distance = d; }
        public Plane(Vector3 a, Vector3 b, Vector3 c) : this(Vector3.Cross(b - a, c - a), a) { }

        public Vector3 normal { get => m_Normal; set => m_Normal = value; }
        public float distance { get => m_Distance; set => m_Distance = value; }
        public Plane flipped => new Plane(-m_Normal, -m_Distance);
        public void SetNormalAndPosition(Vector3 inNormal, Vector3 inPoint) { this = new Plane(inNormal, inPoint); }
        public void Set3Points(Vector3 a, Vector3 b, Vector3 c) { this = new Plane(a, b, c); }
        public float GetDistanceToPoint(Vector3 p) => Vector3.Dot(m_Normal, p) + m_Distance;
        public bool GetSide(Vector3 p) => GetDistanceToPoint(p) > 0f;
        public bool SameSide(Vector3 a, Vector3 b) => GetSide(a) == GetSide(b);
        public Vector3 ClosestPointOnPlane(Vector3 p) => p - m_Normal * GetDistanceToPoint(p);
        public bool Raycast(Ray ray, out float enter)
        {
            float vdot = Vector3.Dot(ray.direction, m_Normal), ndot = -Vector3.Dot(ray.origin, m_Normal) - m_Distance;
            if (Math.Abs(vdot) < Mathf.Epsilon) { enter = 0f; return false; }
            enter = ndot / vdot;
            return enter > 0f;
        }
        public override string ToString() => string.Format("(normal:{0}, distance:{1:F1})", m_Normal, m_Distance);
    }

    public struct Ray
    {
        Vector3 m_Origin, m_Direction;
        public Ray(Vector3 origin, Vector3 direction) { m_Origin = origin; m_Direction = direction.normalized; }
        public Vector3 origin { get => m_Origin; set => m_Origin = value; }
        public Vector3 direction { get => m_Direction; set => m_Direction = value.normalized; }
        public Vector3 GetPoint(float distance) => m_Origin + m_Direction * distance;
        public override string ToString() => string.Format("Origin: {0}, Dir: {1}", m_Origin, m_Direction);
    }

    public struct RaycastHit
    {
        public Vector3 point { get; set; }
        public Vector3 normal { get; set; }
        public float distance { get; set; }
        public Vector2 textureCoord { get; set; }
        public Collider collider { get; set; }
        public Transform transform => collider != null ? collider.transform : null;
    }
}
