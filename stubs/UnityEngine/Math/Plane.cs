// Stand-in for UnityEngine's Plane, Ray and RaycastHit (engine not available): geometry value types with real
// arithmetic; RaycastHit is only filled by a physics query (none is simulated here).
using System;

namespace UnityEngine
{
    public struct Plane
    {
        Vector3 m_Normal; float m_Distance;

        public Vector3 normal { get => m_Normal; set => m_Normal = value; }
        public float distance { get => m_Distance; set => m_Distance = value; }
        public float GetDistanceToPoint(Vector3 p) => Vector3.Dot(m_Normal, p) + m_Distance;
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
        public Collider collider { get; set; }
    }
}
