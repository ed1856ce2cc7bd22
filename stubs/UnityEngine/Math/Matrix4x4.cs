// Stand-in for UnityEngine's Matrix4x4 (engine not available): 4x4 float matrix (column vectors,
// index = row + 4 * column) with real arithmetic, OpenGL-style projections as Unity has.
using System;
using System.Globalization;

namespace UnityEngine
{
    public struct Matrix4x4 : IEquatable<Matrix4x4>
    {
        public float m00, m10, m20, m30, m01, m11, m21, m31, m02, m12, m22, m32, m03, m13, m23, m33;

        public float this[int row, int column] { get => this[row + column * 4]; set => this[row + column * 4] = value; }
        public float this[int index]
        {
            get => index switch
            {
                0 => m00, 1 => m10, 2 => m20, 3 => m30, 4 => m01, 5 => m11, 6 => m21, 7 => m31,
                8 => m02, 9 => m12, 10 => m22, 11 => m32, 12 => m03, 13 => m13, 14 => m23, 15 => m33,
                _ => throw new IndexOutOfRangeException("Invalid matrix index!")
            };
            set
            {
                switch (index)
                {
                    case 0: m00 = value; break; case 1: m10 = value; break; case 2: m20 = value; break; case 3: m30 = value; break;
                    case 4: m01 = value; break; case 5: m11 = value; break; case 6: m21 = value; break; case 7: m31 = value; break;
                    case 8: m02 = value; break; case 9: m12 = value; break; case 10: m22 = value; break; case 11: m32 = value; break;
                    case 12: m03 = value; break; case 13: m13 = value; break; case 14: m23 = value; break; case 15: m33 = value; break;
                    default: throw new IndexOutOfRangeException("Invalid matrix index!");
                }
            }
        }

        public static Matrix4x4 zero => default;
        public static Matrix4x4 identity => new Matrix4x4 { m00 = 1f, m11 = 1f, m22 = 1f, m33 = 1f };

        public Vector4 GetRow(int i) => new Vector4(this[i, 0], this[i, 1], this[i, 2], this[i, 3]);

        public static Matrix4x4 Translate(Vector3 v) { var m = identity; m.m03 = v.x; m.m13 = v.y; m.m23 = v.z; return m; }
        public static Matrix4x4 Scale(Vector3 v) => new Matrix4x4 { m00 = v.x, m11 = v.y, m22 = v.z, m33 = 1f };
        public static Matrix4x4 Rotate(Quaternion q)
        {
            float x = q.x, y = q.y, z = q.z, w = q.w;
            return new Matrix4x4
            {
                m00 = 1f - 2f * (y * y + z * z), m01 = 2f * (x * y - w * z), m02 = 2f * (x * z + w * y),
                m10 = 2f * (x * y + w * z), m11 = 1f - 2f * (x * x + z * z), m12 = 2f * (y * z - w * x),
                m20 = 2f * (x * z - w * y), m21 = 2f * (y * z + w * x), m22 = 1f - 2f * (x * x + y * y), m33 = 1f
            };
        }
        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => Translate(pos) * Rotate(q) * Scale(s);

        public static Matrix4x4 Ortho(float left, float right, float bottom, float top, float zNear, float zFar) => new Matrix4x4
        {
            m00 = 2f / (right - left), m11 = 2f / (top - bottom), m22 = -2f / (zFar - zNear),
            m03 = -(right + left) / (right - left), m13 = -(top + bottom) / (top - bottom), m23 = -(zFar + zNear) / (zFar - zNear), m33 = 1f
        };
        public static Matrix4x4 Perspective(float fov, float aspect, float zNear, float zFar)
        {
            float f = 1f / (float)Math.Tan(fov * Mathf.Deg2Rad * 0.5f);
            return new Matrix4x4
            {
                m00 = f / aspect, m11 = f, m22 = -(zFar + zNear) / (zFar - zNear),
                m23 = -2f * zFar * zNear / (zFar - zNear), m32 = -1f
            };
        }
        // object-to-world matrix placed at 'from' whose +z looks at 'to'

        public Matrix4x4 inverse => Inverse(this);
        public static Matrix4x4 Inverse(Matrix4x4 m)
        {
            // Gauss-Jordan elimination with partial pivoting
            float[,] a = new float[4, 8];
            for (int i = 0; i < 4; i++) { for (int j = 0; j < 4; j++) a[i, j] = m[i, j]; a[i, i + 4] = 1f; }
            for (int c = 0; c < 4; c++)
            {
                int p = c;
                for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
                if (Math.Abs(a[p, c]) < 1E-12f) return zero;
                if (p != c) for (int j = 0; j < 8; j++) (a[p, j], a[c, j]) = (a[c, j], a[p, j]);
                float d = a[c, c];
                for (int j = 0; j < 8; j++) a[c, j] /= d;
                for (int r = 0; r < 4; r++)
                {
                    if (r == c || a[r, c] == 0f) continue;
                    float f = a[r, c];
                    for (int j = 0; j < 8; j++) a[r, j] -= f * a[c, j];
                }
            }
            var res = new Matrix4x4();
            for (int i = 0; i < 4; i++) for (int j = 0; j < 4; j++) res[i, j] = a[i, j + 4];
            return res;
        }

        public Vector3 MultiplyPoint(Vector3 p)
        {
            Vector3 r = MultiplyPoint3x4(p);
            float w = m30 * p.x + m31 * p.y + m32 * p.z + m33;
            // Skips the division when w is zero; Unity always divides by w, so it gives infinite
            // or NaN components there.
            return w != 0f ? r / w : r;
        }
        public Vector3 MultiplyPoint3x4(Vector3 p) => new Vector3(
            m00 * p.x + m01 * p.y + m02 * p.z + m03, m10 * p.x + m11 * p.y + m12 * p.z + m13, m20 * p.x + m21 * p.y + m22 * p.z + m23);
        public Vector3 MultiplyVector(Vector3 v) => new Vector3(
            m00 * v.x + m01 * v.y + m02 * v.z, m10 * v.x + m11 * v.y + m12 * v.z, m20 * v.x + m21 * v.y + m22 * v.z);

        public static Matrix4x4 operator *(Matrix4x4 a, Matrix4x4 b)
        {
            var r = new Matrix4x4();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                    r[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j] + a[i, 3] * b[3, j];
            return r;
        }
        public static Vector4 operator *(Matrix4x4 m, Vector4 v) => new Vector4(
            Vector4.Dot(m.GetRow(0), v), Vector4.Dot(m.GetRow(1), v), Vector4.Dot(m.GetRow(2), v), Vector4.Dot(m.GetRow(3), v));

        public bool Equals(Matrix4x4 o) { for (int i = 0; i < 16; i++) if (this[i] != o[i]) return false; return true; }
        public override bool Equals(object o) => o is Matrix4x4 m && Equals(m);
        public override int GetHashCode() { int h = 0; for (int i = 0; i < 16; i++) h = h * 31 + this[i].GetHashCode(); return h; }
        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            for (int r = 0; r < 4; r++)
                sb.AppendLine(string.Join("\t", GetRowStrings(r)));
            return sb.ToString();
        }
        string[] GetRowStrings(int r) { var s = new string[4]; for (int c = 0; c < 4; c++) s[c] = this[r, c].ToString("F5", CultureInfo.InvariantCulture); return s; }
    }
}
