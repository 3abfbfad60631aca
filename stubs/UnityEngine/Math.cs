// Stand-in for the Unity engine (not Unity's code): vectors, quaternions, matrices and the other
// value types, with the arithmetic handed to System.Numerics (Unity's quaternion algebra is the
// same; Euler order is Z, X, then Y).
using System;
using Numerics = System.Numerics;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        internal Vector3(Numerics.Vector3 v) : this(v.X, v.Y, v.Z) { }
        internal Numerics.Vector3 N { get { return new Numerics.Vector3(x, y, z); } }
        /// <summary>
        /// This indexer is internal and read-only, and any index other than 0 or 1 gives z; Unity's
        /// indexer is public and settable, and it throws on an index outside 0 to 2.
        /// </summary>
        internal float this[int i] { get { return i == 0 ? x : i == 1 ? y : z; } }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 right { get { return new Vector3(1, 0, 0); } }
        public float magnitude { get { return N.Length(); } }
        public Vector3 normalized { get { return magnitude > 1E-05f ? this / magnitude : zero; } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.N + b.N); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.N - b.N); }
        public static Vector3 operator -(Vector3 a) { return new Vector3(-a.N); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.N * d); }
        public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.N / d); }

        public static float Distance(Vector3 a, Vector3 b)
        {
            return (a - b).magnitude;
        }

        public static Vector3 ClampMagnitude(Vector3 vector, float maxLength)
        {
            return vector.magnitude > maxLength ? vector.normalized * maxLength : vector;
        }

        public static Vector3 Reflect(Vector3 inDirection, Vector3 inNormal)
        {
            return new Vector3(Numerics.Vector3.Reflect(inDirection.N, inNormal.N));
        }

        public override string ToString()
        {
            return "(" + x + ", " + y + ", " + z + ")";
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public float magnitude { get { return MathF.Sqrt(x * x + y * y); } }

        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
    }

    public struct Quaternion
    {
        public float x, y, z, w;

        internal Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        internal Quaternion(Numerics.Quaternion q) : this(q.X, q.Y, q.Z, q.W) { }
        internal Numerics.Quaternion N { get { return new Numerics.Quaternion(x, y, z, w); } }
        internal Quaternion Normalized() { return new Quaternion(Numerics.Quaternion.Normalize(N)); }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        // Degrees about x, y and z in Unity's range 0..360.
        public Vector3 eulerAngles
        {
            get
            {
                Func<float, float> deg = r => ((r * Mathf.Rad2Deg) % 360 + 360) % 360;
                return new Vector3(deg(MathF.Asin(Math.Clamp(2 * (w * x - y * z), -1, 1))),
                    deg(MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
                    deg(MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
            }
        }

        public static Quaternion Euler(float x, float y, float z)
        {
            return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
        }

        public static Quaternion AngleAxis(float angle, Vector3 axis)
        {
            return new Quaternion(Numerics.Quaternion.CreateFromAxisAngle(axis.normalized.N, angle * Mathf.Deg2Rad));
        }

        public static Quaternion Inverse(Quaternion rotation)
        {
            return new Quaternion(Numerics.Quaternion.Inverse(rotation.N));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            return new Quaternion(Numerics.Quaternion.Slerp(a.N, b.N, Mathf.Clamp01(t)));
        }

        // The rotation that turns +z to forward with +y kept as near up as it can be.
        public static Quaternion LookRotation(Vector3 forward)
        {
            if (forward.magnitude < 1E-05f)
                return identity;
            Numerics.Vector3 z = forward.normalized.N, x = Numerics.Vector3.Cross(Numerics.Vector3.UnitY, z);
            x = x.Length() < 1E-05f ? Numerics.Vector3.UnitX : Numerics.Vector3.Normalize(x);
            Numerics.Vector3 y = Numerics.Vector3.Cross(z, x);
            return new Quaternion(Numerics.Quaternion.CreateFromRotationMatrix(new Numerics.Matrix4x4(x.X, x.Y, x.Z, 0, y.X, y.Y, y.Z, 0, z.X, z.Y, z.Z, 0, 0, 0, 0, 1)));
        }

        public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
        {
            Numerics.Vector3 a = fromDirection.normalized.N, b = toDirection.normalized.N, axis = Numerics.Vector3.Cross(a, b);
            float dot = Numerics.Vector3.Dot(a, b);
            if (axis.Length() < 1E-05f && dot < 0)
            {
                axis = Numerics.Vector3.Cross(a, Numerics.Vector3.UnitX);
                axis = axis.Length() < 1E-05f ? Numerics.Vector3.Cross(a, Numerics.Vector3.UnitY) : axis;
            }
            else if (axis.Length() < 1E-05f)
                return identity;
            return AngleAxis(MathF.Atan2(Numerics.Vector3.Cross(a, b).Length(), dot) * Mathf.Rad2Deg, new Vector3(axis));
        }

        public static Quaternion operator *(Quaternion lhs, Quaternion rhs) { return new Quaternion(lhs.N * rhs.N); }
        public static Vector3 operator *(Quaternion rotation, Vector3 point) { return new Vector3(Numerics.Vector3.Transform(point.N, rotation.N)); }
    }

    public struct Matrix4x4
    {
        Numerics.Matrix4x4 m;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s)
        {
            return new Matrix4x4 { m = Numerics.Matrix4x4.CreateScale(s.N) * Numerics.Matrix4x4.CreateFromQuaternion(q.N) * Numerics.Matrix4x4.CreateTranslation(pos.N) };
        }

        public Matrix4x4 inverse
        {
            get
            {
                Numerics.Matrix4x4.Invert(m, out Numerics.Matrix4x4 i);
                return new Matrix4x4 { m = i };
            }
        }

        public Vector3 MultiplyVector(Vector3 v)
        {
            return new Vector3(Numerics.Vector3.TransformNormal(v.N, m));
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public static Color red { get { return new Color { r = 1, a = 1 }; } }
        public static Color green { get { return new Color { g = 1, a = 1 }; } }
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180, Rad2Deg = 180 / MathF.PI;

        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }

        public static float Clamp01(float value)
        {
            return Clamp(value, 0, 1);
        }

        public static float Floor(float f)
        {
            return MathF.Floor(f);
        }

        // As in Unity, 0 counts as positive.
        public static float Sign(float f)
        {
            return f >= 0 ? 1 : -1;
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
