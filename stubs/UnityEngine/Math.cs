// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Matrix4x4, Mathf, Color): only the
// members that the project's scripts use, with the work handed on to System.Numerics.
using System;
using Num = System.Numerics;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public static Vector2 zero => new Vector2(0, 0);

        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
        public static Vector3 forward => new Vector3(0, 0, 1);
        public static Vector3 right => new Vector3(1, 0, 0);

        internal Num.Vector3 N => new Num.Vector3(x, y, z);
        internal static Vector3 From(Num.Vector3 v) => new Vector3(v.X, v.Y, v.Z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => From(a.N + b.N);
        public static Vector3 operator -(Vector3 a, Vector3 b) => From(a.N - b.N);
        public static Vector3 operator *(Vector3 a, float d) => From(a.N * d);

        public static float Distance(Vector3 a, Vector3 b) => Num.Vector3.Distance(a.N, b.N);
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => From(Num.Vector3.Lerp(a.N, b.N, Mathf.Clamp01(t)));
        public static Vector3 Scale(Vector3 a, Vector3 b) => From(a.N * b.N);

        public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        internal Num.Quaternion N => new Num.Quaternion(x, y, z, w);
        internal static Quaternion From(Num.Quaternion q) => new Quaternion(q.X, q.Y, q.Z, q.W);

        /// <summary>Turns z degrees about z, then x about x, then y about y, as Unity does.</summary>
        public static Quaternion Euler(float x, float y, float z) =>
            From(Num.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));

        public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

        public static Quaternion Inverse(Quaternion q) => From(Num.Quaternion.Inverse(q.N));

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t) => From(Num.Quaternion.Slerp(a.N, b.N, Mathf.Clamp01(t)));

        /// <summary>The angles that Euler takes back to this rotation, each within 0..360.</summary>
        public Vector3 eulerAngles
        {
            get
            {
                float pitch = MathF.Asin(Mathf.Clamp(2 * (w * x - y * z), -1, 1));
                float yaw = MathF.Atan2(2 * (x * z + w * y), 1 - 2 * (x * x + y * y));
                float roll = MathF.Atan2(2 * (x * y + w * z), 1 - 2 * (x * x + z * z));
                return new Vector3(Wrap(pitch), Wrap(yaw), Wrap(roll));
            }
        }

        static float Wrap(float radians)
        {
            float degrees = radians * Mathf.Rad2Deg % 360;
            return degrees < 0 ? degrees + 360 : degrees;
        }

        public static Quaternion operator *(Quaternion a, Quaternion b) => From(a.N * b.N);
        public static Vector3 operator *(Quaternion q, Vector3 v) => Vector3.From(Num.Vector3.Transform(v.N, q.N));
    }

    public struct Matrix4x4
    {
        Num.Matrix4x4 m;

        public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4
        {
            m = Num.Matrix4x4.CreateScale(s.N) * Num.Matrix4x4.CreateFromQuaternion(q.N) * Num.Matrix4x4.CreateTranslation(pos.N)
        };

        /// <summary>
        /// There is no division by w here, unlike Unity's MultiplyPoint; for matrices built by TRS,
        /// w stays 1, so the results agree.
        /// </summary>
        public Vector3 MultiplyPoint(Vector3 point) => Vector3.From(Num.Vector3.Transform(point.N, m));
    }

    public static class Mathf
    {
        public const float Deg2Rad = MathF.PI / 180f;
        public const float Rad2Deg = 180f / MathF.PI;

        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
        public static float Clamp01(float value) => Clamp(value, 0, 1);
        public static float Round(float f) => MathF.Round(f);
        public static float Sqrt(float f) => MathF.Sqrt(f);
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white => new Color(1, 1, 1, 1);
    }
}
