// Stand-in for UnityEngine's Quaternion (engine not available): rotations with real arithmetic
// (Unity's conventions: left-handed, Euler order Z then X then Y, angles in degrees).
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Quaternion : IEquatable<Quaternion>
    {
        public float x, y, z, w;
        public const float kEpsilon = 1E-06f;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

        public static float Dot(Quaternion a, Quaternion b) => a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
        public static Quaternion Inverse(Quaternion q)
        {
            float n = Dot(q, q);
            return n < Mathf.Epsilon ? identity : new Quaternion(-q.x / n, -q.y / n, -q.z / n, q.w / n);
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            Vector3 n = axis.normalized;
            float h = angle * Mathf.Deg2Rad * 0.5f, s = (float)Math.Sin(h);
            return new Quaternion(n.x * s, n.y * s, n.z * s, (float)Math.Cos(h));
        }
        public static Quaternion Euler(float x, float y, float z)
            => AngleAxis(y, Vector3.up) * AngleAxis(x, Vector3.right) * AngleAxis(z, Vector3.forward);
        public static Quaternion Euler(Vector3 e) => Euler(e.x, e.y, e.z);

        public Vector3 eulerAngles
        {
            get
            {
                Matrix4x4 m = Matrix4x4.Rotate(this);
                float sx = Mathf.Clamp(-m.m12, -1f, 1f), ax = (float)Math.Asin(sx), ay, az;
                if (Math.Abs(sx) < 0.99999f) { ay = (float)Math.Atan2(m.m02, m.m22); az = (float)Math.Atan2(m.m10, m.m11); }
                else { ay = (float)Math.Atan2(-m.m20, m.m00); az = 0f; }
                return new Vector3(Wrap(ax * Mathf.Rad2Deg), Wrap(ay * Mathf.Rad2Deg), Wrap(az * Mathf.Rad2Deg));
            }
            set => this = Euler(value);
        }
        static float Wrap(float a) { a %= 360f; if (a < 0f) a += 360f; return a >= 360f - 1E-04f ? 0f : a + 0f; }

        // rotation whose matrix columns are the given right, up and forward axes

        public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
            a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
            a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
            a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
            a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            // v + 2w(u x v) + 2u x (u x v)
            Vector3 u = new Vector3(q.x, q.y, q.z), t = 2f * Vector3.Cross(u, v);
            return v + q.w * t + Vector3.Cross(u, t);
        }
        public static bool operator ==(Quaternion a, Quaternion b) => Dot(a, b) > 1f - kEpsilon;
        public static bool operator !=(Quaternion a, Quaternion b) => !(a == b);

        public bool Equals(Quaternion o) => x == o.x && y == o.y && z == o.z && w == o.w;
        public override bool Equals(object o) => o is Quaternion q && Equals(q);
        public override int GetHashCode() => x.GetHashCode() ^ (y.GetHashCode() << 2) ^ (z.GetHashCode() >> 2) ^ (w.GetHashCode() >> 1);
        public override string ToString() => ToString("F1");
        public string ToString(string f) => string.Format(CultureInfo.InvariantCulture, "({0}, {1}, {2}, {3})",
            x.ToString(f, CultureInfo.InvariantCulture), y.ToString(f, CultureInfo.InvariantCulture), z.ToString(f, CultureInfo.InvariantCulture), w.ToString(f, CultureInfo.InvariantCulture));
    }
}
