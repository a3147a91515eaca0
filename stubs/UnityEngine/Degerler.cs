// Stand-in for the Unity engine (UnityEngine): the value types the scripts use (vectors, rotation,
// projection matrix, colour, Mathf, Random), with only the members they call.
namespace UnityEngine
{
    /// <summary>
    /// Plain value types carry the scripts' vector, angle, matrix and colour arithmetic, and Random
    /// draws from one shared System.Random.
    /// </summary>
    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public Vector2 normalized
        {
            get
            {
                float uzunluk = (float)System.Math.Sqrt(x * x + y * y);
                return uzunluk > 1E-05f ? new Vector2(x / uzunluk, y / uzunluk) : new Vector2(0, 0);
            }
        }

        public void Normalize() { this = normalized; }

        public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
        public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
        public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public override string ToString() => $"({x:0.0}, {y:0.0})";
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
    }

    /// <summary>
    /// Only turns about z are made by the scripts, so the rotation is kept as that angle.
    /// </summary>
    public struct Quaternion
    {
        internal float aci;

        public static Quaternion identity => new Quaternion();
        public Vector3 eulerAngles => new Vector3(0, 0, ((aci % 360) + 360) % 360);
    }

    public struct Matrix4x4
    {
        /// <summary>
        /// Only the seven of Unity's sixteen elements that Ortho leaves non-zero exist here.
        /// </summary>
        public float m00, m03, m11, m13, m22, m23, m33;

        public static Matrix4x4 Ortho(float left, float right, float bottom, float top, float zNear, float zFar)
        {
            return new Matrix4x4
            {
                m00 = 2 / (right - left), m03 = -(right + left) / (right - left),
                m11 = 2 / (top - bottom), m13 = -(top + bottom) / (top - bottom),
                m22 = -2 / (zFar - zNear), m23 = -(zFar + zNear) / (zFar - zNear), m33 = 1
            };
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public Color(float r, float g, float b) : this(r, g, b, 1f) { }

        public static Color white => new Color(1, 1, 1, 1);
        /// <summary>
        /// Alpha is left out, whereas Unity prints RGBA(...) with all four channels.
        /// </summary>
        public override string ToString() => $"({r:0.00}, {g:0.00}, {b:0.00})";
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
    }

    public static class Random
    {
        static System.Random uretec = new System.Random();

        /// <summary>max is excluded; when it is not above min, min comes back.</summary>
        public static int Range(int min, int max) => max <= min ? min : uretec.Next(min, max);

        /// <summary>Both ends can come back.</summary>
        public static float Range(float min, float max) => min + (max - min) * (uretec.Next(0, (1 << 24) + 1) / (float)(1 << 24));
    }
}
