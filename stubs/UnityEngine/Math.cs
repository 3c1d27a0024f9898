// Stand-in for the Unity engine (not Unity itself): Vector2, Vector3, Quaternion, Color, Mathf and
// Random, doing the real math.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }

        public static bool operator ==(Vector2 a, Vector2 b)
        {
            return (Vector3)a == (Vector3)b;
        }

        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector2 && this == (Vector2)other;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode();
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public Vector3(float x, float y) : this(x, y, 0)
        {
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }

        public static Vector3 operator *(Vector3 a, float d)
        {
            return new Vector3(a.x * d, a.y * d, a.z * d);
        }

        /// <summary>
        /// Equal when closer than 1e-5, as in Unity.
        /// </summary>
        public static bool operator ==(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Vector3 && this == (Vector3)other;
        }

        public override int GetHashCode()
        {
            return x.GetHashCode() ^ y.GetHashCode() ^ z.GetHashCode();
        }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 d = target - current;
            float distance = (float)System.Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
            if (distance <= maxDistanceDelta || distance == 0)
            {
                return target;
            }
            return current + d * (maxDistanceDelta / distance);
        }
    }

    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

        public static Quaternion operator *(Quaternion a, Quaternion b)
        {
            return new Quaternion(
                a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
                a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
                a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
                a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
        }

        /// <summary>
        /// Degrees, applied z first, then x, then y, as in Unity.
        /// </summary>
        public static Quaternion Euler(float x, float y, float z)
        {
            return Axis(0, 1, 0, y) * Axis(1, 0, 0, x) * Axis(0, 0, 1, z);
        }

        static Quaternion Axis(float ax, float ay, float az, float degrees)
        {
            double half = degrees * System.Math.PI / 360;
            float s = (float)System.Math.Sin(half);
            return new Quaternion(ax * s, ay * s, az * s, (float)System.Math.Cos(half));
        }

        public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
        {
            t = System.Math.Clamp(t, 0f, 1f);
            float dot = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
            if (dot < 0)
            {
                b = new Quaternion(-b.x, -b.y, -b.z, -b.w);
                dot = -dot;
            }
            float wa = 1 - t, wb = t;
            if (dot < 0.9995f)
            {
                double angle = System.Math.Acos(dot);
                wa = (float)(System.Math.Sin((1 - t) * angle) / System.Math.Sin(angle));
                wb = (float)(System.Math.Sin(t * angle) / System.Math.Sin(angle));
            }
            return new Quaternion(wa * a.x + wb * b.x, wa * a.y + wb * b.y, wa * a.z + wb * b.z, wa * a.w + wb * b.w);
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public Color(float r, float g, float b) : this(r, g, b, 1)
        {
        }

        public static Color green { get { return new Color(0, 1, 0); } }
    }

    public static class Mathf
    {
        public static int Abs(int value)
        {
            return System.Math.Abs(value);
        }

        public static float Abs(float value)
        {
            return System.Math.Abs(value);
        }

        public static int CeilToInt(float value)
        {
            return (int)System.Math.Ceiling(value);
        }
    }

    public class Random
    {
        static System.Random generator = new System.Random();

        /// <summary>
        /// Host side: seeds Range so a run can be repeated.
        /// </summary>
        public static void InitState(int seed)
        {
            // A seed repeats its sequence here, but System.Random draws other numbers than Unity's
            // generator would for the same seed.
            generator = new System.Random(seed);
        }

        /// <summary>
        /// The max is excluded; equal ends give min.
        /// </summary>
        public static int Range(int min, int max)
        {
            return min >= max ? min : generator.Next(min, max);
        }

        /// <summary>
        /// Both ends are included, in either order.
        /// </summary>
        public static float Range(float min, float max)
        {
            return min + (max - min) * (generator.Next(0x1000001) / (float)0x1000000);
        }
    }
}
